/*
 * Finds plugin assemblies, turns each plugin's PIDs into descriptors and bindings, then polls
 * those bindings and publishes their values. FindPlugins scans a directory and its direct
 * subdirectories, creates an instance of each matching public concrete type, and gathers failures
 * into a static error list. PluginRegistry.Initialize must run before InitializePids and before
 * any event arrives. It hooks connection changes to start or stop every plugin, and hooks the PID
 * monitor tick to poll the bindings. Each PidBinding throttles its reads by a tick interval taken
 * from its priority, and saved XML is matched back to a live binding by name, manufacturer and
 * assembly path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.PIDPlugin;
using App;
using App.Localization;
using Core;
using Dashboard;
using HostEvents;

namespace PidPlugins
{
    internal class PluginInfo
    {
        private string assemblyPath;
        private string typeName;
        private IPIDPlugin plugin;

        internal PluginInfo(string assemblyPath, string typeName, IPIDPlugin plugin)
        {
            this.assemblyPath = assemblyPath;
            this.typeName = typeName;
            this.plugin = plugin;
        }

        /// <summary>
        /// CreateInstance with only a type name needs a public parameterless constructor. If it
        /// throws, the exception reaches the per-file catch in FindPlugins, so plugins already
        /// added from that file stay and the file's remaining types are skipped.
        /// </summary>
        private static PluginInfo Create(Assembly assembly, Type type)
        {
            return new PluginInfo(assembly.Location, type.FullName, (IPIDPlugin)assembly.CreateInstance(type.FullName));
        }

        public static List<PluginInfo> FindPlugins(string coreDir)
        {
            string[] patterns = new string[] { PayloadLoader.gjc(), PayloadLoader.gjd() };
            List<PluginInfo> plugins = new List<PluginInfo>();
            // A missing directory gives an empty list and adds nothing to LoadErrors.
            if (!Directory.Exists(coreDir))
            {
                return plugins;
            }
            List<string> files = new List<string>();
            // Each pattern is applied to the top directory and to one level of subdirectories
            // only. A file that matches both patterns is listed twice, and its plugin types are
            // added once for each listing.
            foreach (string pattern in patterns)
            {
                files.AddRange(Directory.GetFileSystemEntries(coreDir, pattern));
                foreach (string directory in Directory.GetDirectories(coreDir))
                {
                    files.AddRange(Directory.GetFileSystemEntries(directory, pattern));
                }
            }
            foreach (string file in files)
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    foreach (Type type in assembly.GetTypes())
                    {
                        // The interface is found by its name with a case-sensitive match, and
                        // abstract or non-public types are skipped.
                        if (type.IsPublic && !type.IsAbstract && type.GetInterface(PayloadLoader.gje(), false) != null)
                        {
                            PluginInfo info = Create(assembly, type);
                            plugins.Add(info);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A type-load failure from GetTypes adds a header line and a fixed line, then
                    // one line per loader exception, each followed by its inner message when there
                    // is one. Any other failure adds one line for the file plus its inner message.
                    if (ex is ReflectionTypeLoadException)
                    {
                        ReflectionTypeLoadException loadException = (ReflectionTypeLoadException)ex;
                        loadErrors.Add(string.Format(PayloadLoader.fcg(), file, ex.Message));
                        loadErrors.Add(PayloadLoader.fch());
                        foreach (Exception loaderException in loadException.LoaderExceptions)
                        {
                            loadErrors.Add(string.Format(PayloadLoader.fci(), loaderException.Message));
                            if (loaderException.InnerException != null)
                            {
                                loadErrors.Add(string.Format(PayloadLoader.fcj(), loaderException.InnerException.Message));
                            }
                        }
                    }
                    else
                    {
                        loadErrors.Add(string.Format(PayloadLoader.fcg(), file, ex.Message));
                        if (ex.InnerException != null)
                        {
                            loadErrors.Add(string.Format(PayloadLoader.fcj(), ex.InnerException.Message));
                        }
                    }
                }
            }
            return plugins;
        }

        public string AssemblyPath
        {
            get { return assemblyPath; }
        }

        public string TypeName
        {
            get { return typeName; }
        }

        public IPIDPlugin Plugin
        {
            get { return plugin; }
        }

        public static List<string> LoadErrors
        {
            get { return loadErrors; }
        }

        /// <summary>
        /// Static and never cleared here, so errors pile up across every FindPlugins call.
        /// </summary>
        private static List<string> loadErrors = new List<string>();
    }

    internal static class PluginRegistry
    {
        private static IAppContext Context;
        private static List<PluginInfo> plugins;

        public static List<PluginInfo> Plugins
        {
            get { return plugins; }
        }

        public static List<PidBinding> Bindings
        {
            get { return bindings; }
        }

        public static bool HasPlugins
        {
            get { return plugins != null && plugins.Count > 0; }
        }

        public static bool HasBindings
        {
            get { return bindings.Count > 0; }
        }

        /// <summary>
        /// Each call adds another pair of handlers, so it should run once, before InitializePids
        /// reads the plugin list.
        /// </summary>
        public static void Initialize(IAppContext context, List<PluginInfo> pluginList)
        {
            Context = context;
            plugins = pluginList;
            Context.Obd.GetMonitor().AddChangedHandler(new EventHandler<DataChangedEventArgs>(OnStatusChanged));
            Context.PidMonitor.AddTickHandler(new EventHandler<TimerEventArgs>(OnTimer));
        }

        /// <summary>
        /// Each plugin is initialized before its PID list is read. Every PID gets the next number
        /// from nextPidIndex, which keeps counting across calls. Bounds exist only when the plugin
        /// gives metric bounds, and the same metric-to-English converter is used both for the
        /// bounds and for the descriptor, with the identity conversion used otherwise. An exception
        /// stops the loop, and bindings made before it stay.
        /// </summary>
        public static void InitializePids(IPIDPluginContext context)
        {
            foreach (PluginInfo plugin in plugins)
            {
                plugin.Plugin.Initialize(context);
                foreach (PIDInformation info in plugin.Plugin.GetPIDInformation())
                {
                    UnitBounds bounds = null;
                    PidDescriptor2 descriptor;
                    if (info.BoundsMetric != null)
                    {
                        AxisRange range = new AxisRange(info.BoundsMetric.Min, info.BoundsMetric.Max);
                        if (info.MetricToEnglishConverter != null)
                        {
                            bounds = new UnitBounds(range, new UnitConverter(info.MetricToEnglishConverter.Invoke));
                        }
                        else
                        {
                            bounds = new UnitBounds(range);
                        }
                    }
                    descriptor = new PidDescriptor2(info.Name, info.Name, nextPidIndex,
                        new UnitNames(info.UnitsMetric, info.UnitsEnglish), bounds,
                        (info.MetricToEnglishConverter != null)
                            ? new UnitConverter(info.MetricToEnglishConverter.Invoke)
                            : new UnitConverter(UnitConversions.Identity),
                        new PluginPidId(info.UniqueId));
                    bindings.Add(new PidBinding(descriptor, info, plugin));
                    nextPidIndex++;
                }
            }
        }

        /// <summary>
        /// Writes two sibling elements into the element the writer currently has open. ReadBinding
        /// expects these elements as children of the node it is given.
        /// </summary>
        public static void WriteBinding(PidBinding binding, XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(PayloadLoader.gja());
            binding.PidInformation.ToXml(writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.gjb());
            writer.WriteString(binding.Plugin.AssemblyPath);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns the first live binding with the same PID name, manufacturer and assembly path,
        /// or null if that plugin or PID is no longer loaded. A node missing the assembly-path
        /// child makes the indexer return null, so reading InnerText throws.
        /// </summary>
        public static PidBinding ReadBinding(XmlNode node, CultureInfo culture)
        {
            PIDInformation info = PIDInformation.FromXml(node[PayloadLoader.gja()], culture);
            string assemblyPath = node[PayloadLoader.gjb()].InnerText;
            PidBinding result = null;
            foreach (PidBinding binding in bindings)
            {
                if (binding.Matches(info, assemblyPath))
                {
                    result = binding;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Matches by reference, so only the descriptor objects created by InitializePids will be
        /// found.
        /// </summary>
        public static PidBinding FindBinding(PidDescriptor2 descriptor)
        {
            foreach (PidBinding binding in bindings)
            {
                if (ReferenceEquals(binding.Descriptor, descriptor))
                {
                    return binding;
                }
            }
            return null;
        }

        /// <summary>
        /// On a skipped tick no counter advances. Otherwise every binding's counter moves forward,
        /// but only bindings that are due call their plugin, and each sample is published in its
        /// own one-element array. One exception stops the rest of the bindings for that tick and
        /// shows the error banner.
        /// </summary>
        private static void OnTimer(object sender, TimerEventArgs args)
        {
            try
            {
                if (!args.IsSkipped())
                {
                    foreach (PidBinding binding in bindings)
                    {
                        PIDData data = binding.ReadData();
                        if (data != null)
                        {
                            PidSample sample = new PidSample(binding.Descriptor, data.TimeStamp, data.ValueMetric, Context.Obd.GetSettings().GetUnitSystem());
                            Context.PidMonitor.Publish(new IPidSample[] { sample });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Context.ErrorBanner.DisplayError(ex);
            }
        }

        private static void OnStatusChanged(object sender, DataChangedEventArgs args)
        {
            try
            {
                // isRunning filters out repeated notifications of the same state. It flips before
                // the plugins are called, so if one plugin throws, the plugins after it are not
                // started or stopped and the flag still shows the new state.
                if (isRunning != args.IsConnected)
                {
                    isRunning = args.IsConnected;
                    if (args.IsConnected)
                    {
                        foreach (PluginInfo plugin in plugins)
                        {
                            plugin.Plugin.Start();
                        }
                    }
                    else
                    {
                        foreach (PluginInfo plugin in plugins)
                        {
                            plugin.Plugin.Stop();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Context.ErrorBanner.DisplayError(ex);
            }
        }

        private static bool isRunning = false;
        private static int nextPidIndex = 0;
        private static List<PidBinding> bindings = new List<PidBinding>();
    }

    internal class PidBinding
    {
        /// <summary>
        /// Number of timer ticks between reads; zero means the PID is never read. A priority
        /// outside the switch keeps the None frequency.
        /// </summary>
        private uint updateInterval;
        private uint updateCounter;
        private PidDescriptor2 descriptor;
        private PIDInformation pidInformation;
        private PluginInfo plugin;

        public PidBinding(PidDescriptor2 descriptor, PIDInformation info, PluginInfo plugin)
        {
            this.descriptor = descriptor;
            pidInformation = info;
            this.plugin = plugin;
            UpdateFrequency frequency = UpdateFrequency.None;
            switch (info.Priority)
            {
                case PIDPluginPriority.High:
                    frequency = UpdateFrequency.HighestFrequency;
                    break;
                case PIDPluginPriority.MediumHigh:
                    frequency = UpdateFrequency.HighFrequency;
                    break;
                case PIDPluginPriority.Medium:
                    frequency = UpdateFrequency.MediumFrequency;
                    break;
                case PIDPluginPriority.Low:
                    frequency = UpdateFrequency.LowFrequency;
                    break;
                case PIDPluginPriority.VeryLow:
                    frequency = UpdateFrequency.LowestFrequency;
                    break;
            }
            updateInterval = UpdateScheduler.GetInterval(frequency);
        }

        public PidDescriptor2 Descriptor
        {
            get { return descriptor; }
        }

        public PIDInformation PidInformation
        {
            get { return pidInformation; }
        }

        public PluginInfo Plugin
        {
            get { return plugin; }
        }

        /// <summary>
        /// Reading this property changes state, because each read counts one tick. With an interval
        /// of 3 it is true on reads 3, 6 and 9 and resets the counter each time. With an interval
        /// of 0 the check stops early and the counter never moves.
        /// </summary>
        private bool IsUpdateDue
        {
            get
            {
                if (updateInterval > 0 && ++updateCounter >= updateInterval)
                {
                    updateCounter = 0;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public string ConvertValue(StorageDocument document)
        {
            return Descriptor.FormatValue(document);
        }

        /// <summary>
        /// The type name is not compared. If two PIDs in one assembly share a name and
        /// manufacturer, ReadBinding returns whichever was bound first.
        /// </summary>
        public bool Matches(PIDInformation info, string assemblyPath)
        {
            return info.Name == pidInformation.Name
                && info.Manufacturer == pidInformation.Manufacturer
                && assemblyPath == plugin.AssemblyPath;
        }

        /// <summary>
        /// Returns null when no update is due, and it may also return null when the plugin has no
        /// data. OnTimer skips both cases.
        /// </summary>
        public PIDData ReadData()
        {
            PIDData data = null;
            if (IsUpdateDue)
            {
                data = plugin.Plugin.GetPIDData(pidInformation);
            }
            return data;
        }
    }

    internal class PluginSettingsControl : UserControl, IConfigurable, WelmeBex.Resources.IApplyResources
    {
        private IAppContext context;
        private PluginInfo plugin;
        private bool isLoaded;
        private IContainer components;
        private PictureBox pictureBox;
        private Label nameLabel;
        private Button optionsButton;
        private TableLayoutPanel tableLayoutPanel;
        private CheckBox enabledCheckBox;

        internal PluginSettingsControl(IAppContext context, PluginInfo plugin)
        {
            InitializeComponent();
            // Replaces the designer's placeholder texts with localized strings before the plugin
            // is known.
            ApplyResourceStrings();
            this.context = context;
            this.plugin = plugin;
        }

        public void ApplyResourceStrings()
        {
            optionsButton.Text = WelmeBex.Resources.General.Strings.OptionsText;
            enabledCheckBox.Text = WelmeBex.Resources.General.Strings.EnabledText;
        }

        /// <summary>
        /// Before OnLoad the checkbox has not been loaded from the plugin, so isLoaded stops an
        /// unloaded checkbox from overwriting the plugin's enabled state. The method returns true
        /// only when the flag actually changed.
        /// </summary>
        public bool ApplyChanges()
        {
            bool result = false;
            if (isLoaded && plugin.Plugin.IsEnabled != enabledCheckBox.Checked)
            {
                plugin.Plugin.IsEnabled = enabledCheckBox.Checked;
                result = true;
            }
            return result;
        }

        private void ShowError(Exception ex)
        {
            context.ErrorBanner.DisplayError(ex);
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                isLoaded = true;
                nameLabel.Text = plugin.Plugin.Name;
                // Plugins without settings get a hidden, disabled options button.
                optionsButton.Enabled = plugin.Plugin.HasSettings;
                optionsButton.Visible = optionsButton.Enabled;
                if (plugin.Plugin.Image != null)
                {
                    pictureBox.BackgroundImage = plugin.Plugin.Image;
                }
                enabledCheckBox.Checked = plugin.Plugin.IsEnabled;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OptionsButton_Click(object sender, EventArgs e)
        {
            try
            {
                plugin.Plugin.DisplaySettingsDialog(this);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// The skin is ignored, and the name is always drawn in black because this control's
        /// background is white.
        /// </summary>
        public void Configure(Skin skin)
        {
            nameLabel.ForeColor = Color.Black;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pictureBox = new PictureBox();
            nameLabel = new Label();
            optionsButton = new Button();
            tableLayoutPanel = new TableLayoutPanel();
            enabledCheckBox = new CheckBox();
            ((ISupportInitialize)pictureBox).BeginInit();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            pictureBox.BackgroundImage = Images.BitmapImage123;
            pictureBox.BackgroundImageLayout = ImageLayout.Center;
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.Location = new Point(3, 2);
            pictureBox.Margin = new Padding(3, 2, 3, 2);
            pictureBox.Name = PayloadLoader.dvc();
            pictureBox.Size = new Size(61, 50);
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;
            nameLabel.AutoSize = true;
            nameLabel.Dock = DockStyle.Fill;
            nameLabel.Font = new Font(PayloadLoader.ddb(), 10.2f);
            nameLabel.Location = new Point(70, 0);
            nameLabel.Name = PayloadLoader.gip();
            nameLabel.Size = new Size(46, 54);
            nameLabel.TabIndex = 1;
            nameLabel.Text = PayloadLoader.dli();
            nameLabel.TextAlign = ContentAlignment.MiddleLeft;
            optionsButton.Dock = DockStyle.Right;
            optionsButton.Location = new Point(223, 10);
            optionsButton.Margin = new Padding(3, 10, 13, 10);
            optionsButton.Name = PayloadLoader.giq();
            optionsButton.Size = new Size(88, 34);
            optionsButton.TabIndex = 2;
            optionsButton.Text = PayloadLoader.gir();
            optionsButton.UseVisualStyleBackColor = true;
            optionsButton.Click += new EventHandler(OptionsButton_Click);
            tableLayoutPanel.ColumnCount = 4;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 67f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(enabledCheckBox, 3, 0);
            tableLayoutPanel.Controls.Add(pictureBox, 0, 0);
            tableLayoutPanel.Controls.Add(optionsButton, 2, 0);
            tableLayoutPanel.Controls.Add(nameLabel, 1, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Margin = new Padding(4, 4, 4, 4);
            tableLayoutPanel.Name = PayloadLoader.dcp();
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel.Size = new Size(397, 54);
            tableLayoutPanel.TabIndex = 3;
            enabledCheckBox.AutoSize = true;
            enabledCheckBox.Dock = DockStyle.Right;
            enabledCheckBox.ImeMode = ImeMode.NoControl;
            enabledCheckBox.Location = new Point(328, 4);
            enabledCheckBox.Margin = new Padding(4, 4, 4, 4);
            enabledCheckBox.Name = PayloadLoader.gis();
            enabledCheckBox.Size = new Size(65, 46);
            enabledCheckBox.TabIndex = 4;
            enabledCheckBox.Text = PayloadLoader.djp();
            enabledCheckBox.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(tableLayoutPanel);
            Margin = new Padding(3, 2, 3, 2);
            Name = PayloadLoader.giz();
            Size = new Size(397, 54);
            ((ISupportInitialize)pictureBox).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
