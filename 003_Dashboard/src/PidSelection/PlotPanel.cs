/*
 * Shows live rolling graphs for a chosen set of Pids, split into pages of stacked plots, with a
 * toolbar to flip pages and open a configuration dialog. Initialize must run after construction
 * and before use: it sets the context, wires click, toolbar, monitor and data-store handlers,
 * loads the saved plot list, creates the window handle and registers the panel as plot host. Each
 * Pid maps to a PlotBinding that pairs a PlotControl with its RollingSeries. addPlot places
 * controls in the first page with room, and sequencePlots compacts pages after a change. Samples
 * from the PidMonitor are added under syncObj and redrawn on the UI thread, and configurePlots
 * changes the Pid set under the same lock.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using App;
using App.Localization;
using Core;
using Dashboard;
using Dispatch;
using Forms2;
using HostEvents;
using Plotting;
using Strings = WelmeBex.Resources.General.Strings;
#endregion


namespace PidSelection
{
    internal class PlotPanel : UserControl, IConfigurable, IPlotHost
    {
        /// <summary>
        /// Read once in the static constructor and written as the version attribute of every saved
        /// plots file.
        /// </summary>
        private static readonly string fileVersion;
        /// <summary>
        /// Sample capacity given to every RollingSeries that addPlot creates.
        /// </summary>
        private static readonly int maxSamples;

        private IAppContext context;
        /// <summary>
        /// Keyed by Pid, so a Pid is plotted at most once; its keys are the set reported through
        /// PlotKeys and GetRequestedPids. configurePlots and onLogItemReceived touch it under
        /// syncObj.
        /// </summary>
        private Dictionary<PidCodepoint, PlotBinding> entries;
        /// <summary>
        /// Pages in display order; pageNumber indexes into this list, and save and reload follow
        /// this order.
        /// </summary>
        private List<StackedPanelControl> plotViews;
        /// <summary>
        /// Index into plotViews of the page currently placed in plotViewHost.
        /// </summary>
        private int pageNumber;
        private Color viewColor;
        private Skin styler;
        private Button optionsButton;
        /// <summary>
        /// Zero until a file is loaded or the dialog sets it; passed to each new series and saved.
        /// </summary>
        private double sampleTime;
        /// <summary>
        /// Window length applied to each series; 10 unless the plots file or the dialog sets
        /// another value.
        /// </summary>
        private float timeWindow;
        /// <summary>
        /// Guards entries and the series models against the data handler running at the same time
        /// as configuration or a redraw.
        /// </summary>
        private object syncObj;
        /// <summary>
        /// Makes the empty-panel prompt appear at most once for the life of this instance.
        /// </summary>
        private bool alreadyPromptedToConfigure;
        private bool configurationMode;
        private IContainer components;
        private TableLayoutPanel tableLayout;
        private Panel plotViewHost;
        private WindowModeToolbar toolbar;

        static PlotPanel()
        {
            PlotPanel.fileVersion = PayloadLoader.ReadFileVersion();
            PlotPanel.maxSamples = 600;
        }

        /// <summary>
        /// Returns null rather than an empty array when nothing is plotted. Otherwise it returns a
        /// fresh copy of the keys in dictionary enumeration order, so callers cannot change entries
        /// through it.
        /// </summary>
        public PidCodepoint[] PlotKeys
        {
            get
            {
                if (this.entries.Count == 0)
                {
                    return null;
                }
                else
                {
                    PidCodepoint[] keys = new PidCodepoint[this.entries.Count];
                    this.entries.Keys.CopyTo(keys, 0);
                    return keys;
                }
            }
        }

        /// <summary>
        /// Ensures the folder exists each time the path is read, so both load and save can open the
        /// file without further checks.
        /// </summary>
        private string plotsFilePath
        {
            get
            {
                var dirPath = Path.Combine(this.context.ProductName, PayloadLoader.ReadPlotsFolderName());
                DirectoryHelper.EnsureDirectoryExists(dirPath);
                return Path.Combine(dirPath, PayloadLoader.ReadPlotsFileName());
            }
        }

        /// <summary>
        /// Setting true while no plots exist asks once whether to configure, and Yes opens the
        /// dialog. Setting it false later does not clear the once-only flag.
        /// </summary>
        public bool PromptWhenEmpty
        {
            get { return this.configurationMode; }
            set
            {
                this.configurationMode = value;
                if ((this.configurationMode) && (this.entries.Count == 0)
                && (!this.alreadyPromptedToConfigure))
                {
                    this.alreadyPromptedToConfigure = true;

                    if (MessageBox.Show(this, Strings.ConfigurePlotsWhenEmptyPrompt, Strings.PlotConfigurationCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.configurePlots();
                    }
                }
            }
        }


        /// <summary>
        /// context stays null until Initialize, so anything that uses it, such as plotsFilePath,
        /// must wait until then.
        /// </summary>
        public PlotPanel()
        {
            this.entries = new Dictionary<PidCodepoint, PlotBinding>();
            this.plotViews = new List<StackedPanelControl>();
            this.viewColor = Color.Beige;
            this.timeWindow = 10f;
            this.syncObj = new Object();

            this.InitializeComponent();
        }

        /// <summary>
        /// Data and state handlers are attached before the file is loaded, and the panel registers
        /// as plot host only at the end, once the loaded Pids are in entries.
        /// </summary>
        public void Initialize(IAppContext context)
        {
            this.context = context;
            // The walk starts at the parent, so the parent and every control under it except the
            // toolbar and buttons show the toolbar when clicked.
            this.recursivelyAssignClickEventHandlers(this.Parent);

            this.toolbar.SetContext(context);
            this.toolbar.RightClicked += new EventHandler(this.onToolbar_OnNext);
            this.toolbar.LeftClicked += new EventHandler(this.onToolbar_OnPrevious);

            this.optionsButton = new System.Windows.Forms.Button();
            this.optionsButton.Image = Images.BitmapImage119;
            this.toolbar.AddButton(this.optionsButton, true);
            this.optionsButton.Click += new EventHandler(this.optionsButton_OnClick);

            this.context.PidMonitor.AddDataReceivedHandler(new EventHandler<DataEventArgs>(this.onLogItemReceived));
            this.context.PidMonitor.GetConnection().AddStateChangedHandler(new EventHandler<StateEventArgs>(this.onStateChanged));
            this.context.Obd.GetDataStore().AddDataChangedHandler(new EventHandler<DataChangedEventArgs>(this.OnInstrumentationConfigurationChanged));

            // A bad or unreadable plots file is shown in the error banner and does not stop
            // initialization; plots added before the failure remain.
            try
            {
                this.loadPlotsFile();
            }
            catch (Exception x)
            {
                this.writeError(x);
            }

            // The window is made now, on the UI thread, so samples that arrive before the graphs
            // are first shown are drawn there too, not on the monitor's thread.
            this.CreateHandle();

            this.context.PidMonitor.RegisterPlotHost(this);
        }


        /// <summary>
        /// The skin is kept so that pages and plots created later get the same colours; existing
        /// pages are re-themed here.
        /// </summary>
        public void Configure(Skin styler)
        {
            ThemeManager.ApplyTheme(this, styler);

            this.styler = styler;
            this.viewColor = styler.Frame.EndColor;

            foreach (StackedPanelControl item in this.plotViews)
            {
                item.Configure(styler);
            }

            this.toolbar.BackColor = ((ColorTableBase)styler.Frame).MiddleColor;
            this.toolbar.BackgroundTint = styler.Frame.EndColor;

            this.toolbar.Invalidate();
        }

        public void Save()
        {
            this.savePlotsFile();
        }


        /// <summary>
        /// FileMode.Create replaces any earlier file. Numbers are written with the invariant
        /// culture, and its name is stored so loadPlotsFile parses them the same way. Layout: the
        /// section root with culture and version attributes, then sample time, time window and the
        /// list of plots.
        /// </summary>
        private void savePlotsFile()
        {
            using (FileStream stream = new FileStream(this.plotsFilePath, FileMode.Create))
            {
                // Closed explicitly before the stream is disposed, so the buffered XML is written
                // out.
                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;
                writer.WriteStartDocument();

                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;

                writer.WriteStartElement(PayloadLoader.ReadPlotterSectionName());
                writer.WriteAttributeString(PayloadLoader.ReadCultureAttributeName(), culture.Name);
                writer.WriteAttributeString(PayloadLoader.ReadVersionAttributeName(), PlotPanel.fileVersion);

                writer.WriteStartElement(PayloadLoader.ReadSampleTimeElementName());
                writer.WriteString(this.sampleTime.ToString(culture));
                writer.WriteEndElement();

                writer.WriteStartElement(PayloadLoader.ReadTimeWindowElementName());
                writer.WriteString(this.timeWindow.ToString(culture));
                writer.WriteEndElement();

                writer.WriteStartElement(PayloadLoader.ReadPlotsElementName());
                foreach (StackedPanelControl panel in this.plotViews)
                {
                    foreach (PlotControl plotView in panel.GetEntries())
                    {
                        // Only controls tagged with a Pid are written; page order then
                        // slot order becomes the reload order.
                        if (plotView.Tag is PidCodepoint)
                        {
                            writer.WriteStartElement(PayloadLoader.ReadPlotElementName());
                            writer.WriteAttributeString(PayloadLoader.ReadTypeAttributeName(), PayloadLoader.ReadParameterTypeName());
                            ((PidCodepoint)plotView.Tag).WriteXml(writer, culture);
                            writer.WriteEndElement();
                        }
                    }
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.Close();
            }
        }

        /// <summary>
        /// A missing file leaves the defaults and an empty panel. The culture attribute and the
        /// sample-time element must be present, otherwise an exception reaches Initialize. Time
        /// window is optional and keeps its current value when absent.
        /// </summary>
        private void loadPlotsFile()
        {
            string plotsFile = this.plotsFilePath;

            if (File.Exists(plotsFile))
            {
                using (FileStream stream = new FileStream(plotsFile, FileMode.Open, FileAccess.Read))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, the loader does not fetch external resources referenced by
                    // the document.
                    doc.XmlResolver = null;
                    doc.Load(stream);

                    XmlNode root = Support.XmlNodeLocator.FindNode(PayloadLoader.ReadPlotterSectionName(), doc.ChildNodes);

                    if (root != null)
                    {
                        System.Globalization.CultureInfo rootCulture = System.Globalization.CultureInfo.GetCultureInfo(
                            root.Attributes[PayloadLoader.ReadCultureAttributeName()].Value);

                        // Sample time is set before any plot is added, so each new series starts
                        // with the loaded interval.
                        this.sampleTime = double.Parse(root[PayloadLoader.ReadSampleTimeElementName()].InnerText, rootCulture);

                        if (root[PayloadLoader.ReadTimeWindowElementName()] != null)
                        {
                            this.timeWindow = float.Parse(root[PayloadLoader.ReadTimeWindowElementName()].InnerText, rootCulture);
                        }

                        XmlNodeList plotNodes = root.SelectNodes(PayloadLoader.ReadPlotNodesPath());
                        foreach (XmlNode child in plotNodes)
                        {
                            // Plot nodes whose type attribute differs from the parameter type name
                            // are ignored.
                            if (child.Attributes[PayloadLoader.ReadTypeAttributeName()].InnerText == PayloadLoader.ReadParameterTypeName())
                            {
                                PidCodepoint pid = PidCodepoint.FromXml(child, rootCulture);

                                // Entries Pid.Load cannot resolve are skipped instead of
                                // aborting the whole load.
                                if (pid != null)
                                {
                                    this.addPlot(pid);
                                }
                            }
                        }

                        // Enables the page buttons to match the pages that the load created.
                        updatePlots();
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first over the whole subtree; buttons and the toolbar keep their own click
        /// behaviour.
        /// </summary>
        private void recursivelyAssignClickEventHandlers(Control item)
        {
            // Assume that everything inside of the plotter control is to serve us
            // and if the user indicates interest or performs a mouse action, we should respond
            if ((item != this.toolbar) && !(item is Button))
            {
                item.Click += new EventHandler(this.onControl_Click);
            }


            foreach (Control c in item.Controls)
            {
                this.recursivelyAssignClickEventHandlers(c);
            }
        }

        /// <summary>
        /// For example, with 3 pages and pageNumber 1 both buttons are enabled, while at pageNumber
        /// 2 only Left is. With no pages both are disabled, since 0 &lt; -1 and 0 &gt; 0 are both
        /// false.
        /// </summary>
        private void updatePlots()
        {
            this.toolbar.RightButtonEnabled = this.pageNumber < this.plotViews.Count - 1;
            this.toolbar.LeftButtonEnabled = this.pageNumber > 0;
        }

        /// <summary>
        /// A Pid already present is ignored. The control is tagged with its Pid so savePlotsFile
        /// can tell which Pid each slot holds.
        /// </summary>
        private void addPlot(PidCodepoint pid)
        {
            if (!this.entries.ContainsKey(pid))
            {
                RollingSeries plot = new RollingSeries(ValueFormatter.GetDisplayName(pid), string.Empty, this.sampleTime, PlotPanel.maxSamples);
                PlotControl plotView = new PlotControl();
                plotView.Tag = pid;
                this.entries.Add(pid, new PlotBinding(plotView, plot));
                this.attachPlot(plotView, plot);
            }
        }

        /// <summary>
        /// getOpenView may create a new page here. The series takes the current timeWindow at
        /// attach time.
        /// </summary>
        private void attachPlot(PlotControl plotView, RollingSeries plot)
        {
            StackedPanelControl panel = this.getOpenView();
            plot.Window.SetShowTitle(false);
            plot.WindowLength = this.timeWindow;
            this.configurePlot(plotView);
            panel.AddEntry(plotView);
            plotView.SetPlot(plot.Window);
            plotView.Click += new EventHandler(this.onControl_Click);
        }

        /// <summary>
        /// Clears the samples of every series; the controls and pages stay as they are.
        /// </summary>
        private void resetAllPlots()
        {
            foreach (KeyValuePair<PidCodepoint, PlotBinding> item in this.entries)
            {
                item.Value.Model.Reset();
            }
        }

        /// <summary>
        /// The host holds exactly one page. Controls.Clear only detaches the previous page, which
        /// stays in plotViews for later display.
        /// </summary>
        private void maximizeView(StackedPanelControl view)
        {
            this.plotViewHost.SuspendLayout();

            try
            {
                view.Dock = DockStyle.Fill;
                this.plotViewHost.Controls.Clear();
                this.plotViewHost.Controls.Add(view);
            }
            finally
            {
                this.plotViewHost.ResumeLayout();
            }
        }

        /// <summary>
        /// One call fills at most one free slot per page, taking the last control of the next page.
        /// For example, if page 0 has a free slot, the last plot on page 1 moves up, and page 1 may
        /// then take one from page 2 in the same pass.
        /// </summary>
        private void sequencePlots()
        {
            for (int i = 0; i < this.plotViews.Count; i++)
            {
                if ((!this.plotViews[i].IsFull) && (i < (this.plotViews.Count - 1)))
                {
                    // This item has room, shift a plot from the next one into it
                    var olderPlot = this.plotViews[i + 1].RemoveLast();
                    if (olderPlot != null)
                    {
                        this.plotViews[i].AddEntry(olderPlot);
                    }
                }
            }

            // remove any remaining empty plots
            for (int i = this.plotViews.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps the remaining indices valid while empty pages are
                // removed.
                if (this.plotViews[i].IsEmpty)
                {
                    // This item is empty, remove it
                    this.plotViews.RemoveAt(i);
                }
            }


            // Each pass moves the shown page back, at least one and no further than the last
            // remaining page, while its panel is empty, stopping at page
            // zero; sequencePlots removes empty panels from plotViews but the host may still hold
            // the removed one.
            while ((this.plotViewHost.Controls.Count > 0) && (((StackedPanelControl)this.plotViewHost.Controls[0]).IsEmpty))
            {
                // We are deleting the active page, show the prior page if it exists..
                if (this.pageNumber <= 0) { break; }
                // For example, if pageNumber is 3 but only 2 pages remain, Min(2, 1) gives 1, and
                // page 1 is shown.
                this.pageNumber = Math.Min(this.pageNumber - 1, this.plotViews.Count - 1);
                if (this.pageNumber < 0) { this.pageNumber = 0; break; }
                this.maximizeView(this.plotViews[this.pageNumber]);
            }
        }

        /// <summary>
        /// Only the first page that holds the control loses it; empty pages are left in place for
        /// sequencePlots to compact and drop.
        /// </summary>
        private void removePlot(PidCodepoint pid)
        {
            if (this.entries.ContainsKey(pid))
            {
                PlotControl value = this.entries[pid].Control;

                this.entries.Remove(pid);

                value.Click -= new EventHandler(this.onControl_Click);

                foreach (StackedPanelControl v in this.plotViews)
                {
                    if (v.RemoveEntry(value))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first page that is not full, otherwise creates a new page with the current
        /// skin, which may be null before Configure. Only the very first page is shown immediately;
        /// later pages are reached through the toolbar.
        /// </summary>
        private StackedPanelControl getOpenView()
        {
            foreach (StackedPanelControl view in this.plotViews)
            {
                if (!view.IsFull)
                {
                    return view;
                }
            }

            StackedPanelControl plotView = new StackedPanelControl(this.styler);
            this.plotViews.Add(plotView);
            plotView.Click += new EventHandler(this.onControl_Click);

            if (this.plotViews.Count == 1)
            {
                this.maximizeView(plotView);
            }

            return plotView;
        }

        /// <summary>
        /// Colours are applied only once a skin is known; otherwise the control keeps its defaults.
        /// Size and font are applied to every plot.
        /// </summary>
        private void configurePlot(PlotControl plotView)
        {
            if (this.styler != null)
            {
                plotView.ForeColor = ((ColorTableBase)this.styler.Frame).BeginColor;
                plotView.BackColor = ((ColorTableBase)this.styler.Frame).MiddleColor;
                plotView.SetPlotBackColor(this.styler.Frame.EndColor);
            }

            plotView.SetLegendVisible(true);
            plotView.Dock = DockStyle.Fill;
            plotView.Font = new System.Drawing.Font(PayloadLoader.ReadDefaultFontName(), 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotView.Margin = new System.Windows.Forms.Padding(0);
            plotView.SetFontSize(10);
            plotView.Size = new System.Drawing.Size(504, 118);
            plotView.SetBorderThickness(0F);
        }

        private void writeError(Exception x)
        {
            this.context.ErrorBanner.DisplayError(x);
        }

        #region Layout callbacks

        /// <summary>
        /// Any click inside the panel brings the toolbar back into view; a failure goes to the
        /// error banner.
        /// </summary>
        private void onControl_Click(object sender, EventArgs e)
        {
            try
            {
                this.toolbar.ShowToolbar();
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        /// <summary>
        /// Resetting the hide timer keeps the toolbar visible while the user flips pages.
        /// </summary>
        private void onToolbar_OnPrevious(object sender, EventArgs e)
        {
            try
            {
                this.toolbar.ResetHideTimer();
                if (this.pageNumber > 0)
                {
                    --this.pageNumber;
                    this.maximizeView(this.plotViews[this.pageNumber]);
                }

                this.updatePlots();
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        /// <summary>
        /// Moves forward only while another page exists, then refreshes both button states.
        /// </summary>
        private void onToolbar_OnNext(object sender, EventArgs e)
        {
            try
            {
                this.toolbar.ResetHideTimer();
                if (this.pageNumber < this.plotViews.Count - 1)
                {
                    this.pageNumber++;
                    this.maximizeView(this.plotViews[this.pageNumber]);
                }

                this.updatePlots();
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        private void optionsButton_OnClick(object sender, EventArgs e)
        {
            try
            {
                this.configurePlots();
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        #endregion

        #region Configuration commands

        /// <summary>
        /// The dialog starts from the current Pids, sample time and window. On OK, deselected plots
        /// are removed and the pages compacted, new ones added and compacted again, then timing is
        /// applied to every series. New plots are created with the old sample time and get the new
        /// one in the loop below.
        /// </summary>
        private void configurePlots()
        {
            using (DialogHost form = new DialogHost())
            {
                PlotConfigurationPanel view = new PlotConfigurationPanel();
                view.Dock = DockStyle.Fill;
                view.Load(this.context, this.sampleTime, this.timeWindow);

                view.Plot.SelectRowsFrom(new List<PidCodepoint>(this.entries.Keys));

                // The dialog is limited to this panel's size; for example, an 800x600 view in a
                // 660x360 panel becomes 660x360.
                int h = view.Size.Height;
                int w = view.Size.Width;

                if(view.Size.Height > this.Size.Height) { h = this.Size.Height; }
                if(view.Size.Width > this.Size.Width) { w = this.Size.Width; }
                view.Size = new Size(w, h);

                form.SetContent(view);
            
                if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    var plots = view.Plot.GetSelectedPids();

                    bool dirty = false;
                    // Removals, additions and timing changes happen under the lock, so the data
                    // handler never sees a half-updated set.
                    lock (this.syncObj)
                    {
                        foreach (var key in new List<PidCodepoint>(this.entries.Keys))
                        {
                            if (!plots.Contains(key))
                            {
                                this.removePlot(key);
                                dirty = true;
                            }
                        }

                        this.sequencePlots();

                        foreach (var plot in plots)
                        {
                            if (!this.entries.ContainsKey(plot))
                            {
                                this.addPlot(plot);
                                dirty = true;
                            }
                        }

                        this.sequencePlots();
                        this.updatePlots(); // Fix the interface buttons

                        this.timeWindow = (float)view.TimeWindow;
                        this.sampleTime = view.SampleTime;

                        foreach (var entry in this.entries)
                        {
                            entry.Value.Model.SampleInterval = this.sampleTime;
                            entry.Value.Model.WindowLength = this.timeWindow;
                        }
                    }

                    // SettingsChanged is raised only when Pids were added or removed; changing
                    // only sample time or window does not raise it.
                    if (dirty)
                    {
                        this.OnSettingsChanged(EventArgs.Empty);
                    }
                }
            }
        }

        #endregion

        #region Data processing

        /// <summary>
        /// Items that are not DataItem, or whose Pid is not plotted, are ignored. Values are
        /// converted with the connection's units while connected, otherwise with the stored
        /// preferences.
        /// </summary>
        private void onLogItemReceived(object sender, DataEventArgs e)
        {
            try
            {
                DataItem item = e.GetItem() as DataItem;
                if (item != null)
                {
                    PlotBinding entry = null;
                    PlotView plotWindow = null;

                    // The sample is added under the lock; SetPlot runs after release, on the UI
                    // thread.
                    lock (this.syncObj)
                    {
                        if (this.entries.TryGetValue(item.GetDefinition(), out entry))
                        {
                            StorageDocument units = this.context.PidMonitor.GetConnection().IsConnected()
                                ? this.context.PidMonitor.GetConnection().GetUnitDocument()
                                : this.context.Obd.GetPreferences().GetUnitDocument();

                            RollingSeries plot = entry.Model;
                            // The unit label is updated and a redraw is considered only when
                            // AddSample reports true.
                            if (plot.AddSample((float)item.GetValue(units), item.GetTimestamp()))
                            {
                                plot.UnitLabel = item.GetUnitLabel(units);
                                // One redraw a plot is queued at a time, and none while the
                                // graphs are hidden, so the UI thread is not flooded.
                                if (!entry.Pending && this.Visible)
                                {
                                    entry.Pending = true;
                                    plotWindow = plot.Window;
                                }
                            }
                        }
                    }

                    // entry can be set while plotWindow is still null when AddSample returned
                    // false or no redraw is due; both are checked so nothing is redrawn then.
                    // The samples are read under the lock, so the next one is not added while
                    // they are drawn.
                    if ((entry != null) && (plotWindow != null))
                    {
                        // Pending is cleared on the UI thread before drawing, so the next accepted
                        // sample can queue another redraw.
                        UiDispatcher.InvokeOnUi(this, new MethodInvoker(delegate { lock (this.syncObj) { entry.Pending = false; entry.Control.SetPlot(plotWindow); } }));
                    }
                }
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        /// <summary>
        /// When playback starts, every series is cleared on the UI thread, so samples from before
        /// the start are not drawn alongside the new ones.
        /// </summary>
        private void onStateChanged(object sender, StateEventArgs e)
        {
            try
            {
                if (e.IsChanged() && e.GetState() == PlaybackState.Started)
                {
                    UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.refreshLogItemData));
                }
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        #endregion

        #region Data Layer event handlers

        /// <summary>
        /// Samples are stored already converted, so after a units change all series are cleared on
        /// the UI thread rather than mixing old and new units.
        /// </summary>
        private void OnInstrumentationConfigurationChanged(object sender, DataChangedEventArgs e)
        {
            if (e.UnitsChanged())
            {
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.refreshUnits));
            }
        }

        #endregion

        #region Resource Management

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the child
            // controls.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayout = new TableLayoutPanel();
            this.plotViewHost = new System.Windows.Forms.Panel();
            this.toolbar = new WindowModeToolbar();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            this.tableLayout.BackColor = System.Drawing.Color.Transparent;
            this.tableLayout.ColumnCount = 1;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
            this.tableLayout.Controls.Add(this.plotViewHost, 0, 0);
            this.tableLayout.Controls.Add(this.toolbar, 0, 1);
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Location = new Point(0, 0);
            this.tableLayout.Margin = new Padding(0);
            this.tableLayout.Name = PayloadLoader.ReadLayoutPanelName();
            this.tableLayout.RowCount = 2;
            this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0F));
            this.tableLayout.RowStyles.Add(new RowStyle());
            this.tableLayout.Size = new Size(660, 360);
            this.tableLayout.TabIndex = 2;
            this.plotViewHost.Dock = DockStyle.Fill;
            this.plotViewHost.Location = new Point(0, 0);
            this.plotViewHost.Margin = new Padding(0);
            this.plotViewHost.Name = PayloadLoader.ReadHostPanelName();
            this.plotViewHost.Size = new Size(660, 320);
            this.plotViewHost.TabIndex = 3;
            this.toolbar.BackColor = System.Drawing.Color.Transparent;
            this.toolbar.BackgroundTint = System.Drawing.Color.Transparent;
            this.toolbar.Dock = DockStyle.Fill;
            this.toolbar.Location = new Point(0, 320);
            this.toolbar.Margin = new Padding(0);
            this.toolbar.Name = PayloadLoader.ReadText59376Len28();
            this.toolbar.RightButtonEnabled = true;
            this.toolbar.LeftButtonEnabled = true;
            this.toolbar.Size = new Size(660, 36);
            this.toolbar.TabIndex = 4;
            // 
            // PlotPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayout);
            this.Name = PayloadLoader.ReadControlName();
            this.Size = new System.Drawing.Size(660, 360);
            this.tableLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Wire up

        /// <summary>
        /// Raised only by configurePlots, after the set of plotted Pids has changed.
        /// </summary>
        public event EventHandler SettingsChanged;

        protected void OnSettingsChanged(EventArgs e)
        {
            // The local copy keeps a handler removed between the null check and the call from
            // causing a null invocation.
            EventHandler handler = SettingsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region Unit Refresh

        /// <summary>
        /// Runs on the UI thread after playback starts; errors go to the banner.
        /// </summary>
        private void refreshLogItemData()
        {
            try
            {
                this.resetAllPlots();
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        /// <summary>
        /// Runs on the UI thread after a units change; errors go to the banner.
        /// </summary>
        private void refreshUnits()
        {
            try
            {
                this.resetAllPlots();
            }
            catch (Exception x)
            {
                this.writeError(x);
            }
        }

        #endregion

        /// <summary>
        /// Pending marks a redraw already queued for this plot; it is set by the data handler and
        /// cleared by the UI callback, both under syncObj.
        /// </summary>
        private class PlotBinding
        {
            public PlotBinding(PlotControl control, RollingSeries model)
            {
                this.Control = control;
                this.Model = model;
            }

            public PlotControl Control { get; private set; }

            public RollingSeries Model { get; private set; }

            public bool Pending { get; set; }
        }

        /// <summary>
        /// Gives the monitor the currently plotted Pids, or null when none are plotted.
        /// </summary>
        System.Collections.IEnumerable HostEvents.IPlotHost.GetRequestedPids()
        {
            return PlotKeys;
        }
    }
}
