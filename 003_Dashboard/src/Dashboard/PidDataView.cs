/*
 * Shows live PID responses in a read-only grid bound to a BindingSource of SampleStatistic rows.
 * Attach must run before any handler, because the handlers use context and settings. Attach
 * registers the view as the plot host, loads the filter settings, and subscribes to connection,
 * response and preference events. Each incoming response is checked against the filter and
 * marshalled to the UI thread. There, responseCache maps each PID to its row, so a repeated PID
 * updates its row in place and a new PID adds a row. Sorting, configuring and XML save/open all
 * work on the same binding list, and ContentChanged makes the PID monitor recompute its
 * subscriptions from DisplayedResponses.
 */
namespace Dashboard
{
    using App;
    using App.Localization;
    using Core;
    using Dispatch;
    using Forms2;
    using Grids;
    using HostEvents;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Implements IPlotHost so the PID monitor can ask which PIDs to request, through
    /// GetRequestedPids at the end of the class.
    /// </summary>
    public class PidDataView : UserControl, IConfigurable, IPlotHost, WelmeBex.Resources.IApplyResources
    {
        private IContainer components;
        /// <summary>
        /// The filter that decides which PIDs get rows, plus the display mode. It is null until
        /// LoadSettings runs inside Attach and non-null afterwards.
        /// </summary>
        private ConditionGroup settings;
        /// <summary>
        /// With None, SortRows returns without reordering; a header click switches to Name or
        /// Description.
        /// </summary>
        private SortMethod sortMethod = SortMethod.None;
        private bool sortAscending = true;
        /// <summary>
        /// Gates OnResponseReceived, the throttled grid refresh and DisplayedResponses, which
        /// returns null while this is false.
        /// </summary>
        private bool monitoring;
        /// <summary>
        /// One row per PID. ApplyResponse adds entries, and RemoveExcludedRows and
        /// ViewRefresher.RefreshState remove them.
        /// </summary>
        private readonly Dictionary<PidCodepoint, PidResponseItem> responseCache = new Dictionary<PidCodepoint, PidResponseItem>();
        /// <summary>
        /// Limits grid repaints for updates to existing rows to one each 100 ms.
        /// </summary>
        private readonly Support.SyncGate throttle = new Support.SyncGate(100);
        private IAppContext context;
        private DoubleBufferedGrid responseGrid;
        internal DataGridViewTextBoxColumn minColumn;
        internal DataGridViewTextBoxColumn meanColumn;
        internal DataGridViewTextBoxColumn maxColumn;
        internal DataGridViewTextBoxColumn pidColumn;
        internal DataGridViewTextBoxColumn nameColumn;
        internal DataGridViewTextBoxColumn descriptionColumn;
        internal DataGridViewTextBoxColumn valueColumn;
        internal DataGridViewTextBoxColumn unitsColumn;
        private BindingSource responseBindings;
        private ToolStripContainer toolStripContainer;
        private ToolStrip toolStrip;
        private ToolStripButton saveButton;
        private ToolStripButton openButton;
        private ToolStripSeparator separatorButton;
        private ToolStripButton configureButton;
        private SaveFileDialog saveDialog;
        private OpenFileDialog openDialog;
        /// <summary>
        /// Written on the root element by SaveToFile. LoadFromFile rejects any file whose version
        /// is missing or not exactly 2.0, for example 1.0 or 2.1.
        /// </summary>
        private static readonly Version FormatVersion = new Version(2, 0);
        private static readonly string defaultExtension = PayloadLoader.eee();
        private static readonly string fileFilter = string.Format(PayloadLoader.eef(), defaultExtension);

        /// <summary>
        /// DataError is hooked here so that cell errors from the grid go to OnGridDataError rather
        /// than the grid's default handling.
        /// </summary>
        public PidDataView()
        {
            this.InitializeComponent();
            this.responseGrid.DataError += new DataGridViewDataErrorEventHandler(this.OnGridDataError);
            this.ApplyResourceStrings();
        }

        /// <summary>
        /// Takes the background from the skin's middle color, then passes the skin on to the child
        /// controls.
        /// </summary>
        public void Configure(Skin skin)
        {
            base.BackColor = ((ColorTableBase)skin).MiddleColor;
            ThemeManager.ApplyToChildren(this, skin);
        }

        /// <summary>
        /// context is assigned first because every later step and every handler reads it.
        /// LoadSettings runs before the event subscriptions, so OnResponseReceived always has
        /// settings to evaluate. Reading DataFolder creates the folder if it does not exist.
        /// </summary>
        public void Attach(IAppContext appContext)
        {
            this.context = appContext;
            this.context.PidMonitor.RegisterHost((IPlotHost)this);
            // Each ContentChanged, from monitoring, configuration or connection changes, makes the
            // PID monitor re-query this host's requested PIDs.
            this.ContentChanged += (sender, e) => this.context.PidMonitor.UpdateSubscriptions();
            this.LoadSettings();
            this.context.Obd.GetConnection().AddStateChanged(new EventHandler<DataChangedEventArgs>(this.OnConnectionChanged));
            this.context.PidMonitor.AddResponseReceived(new EventHandler<DataEventArgs>(this.OnResponseReceived));
            this.context.Preferences.AddChanged(new EventHandler(this.OnPreferencesChanged));
            this.saveDialog.InitialDirectory = this.DataFolder;
            this.saveDialog.FileName = PayloadLoader.duk();
            this.saveDialog.DefaultExt = defaultExtension;
            this.saveDialog.Filter = fileFilter;
            this.openDialog.InitialDirectory = this.DataFolder;
            this.openDialog.FileName = this.saveDialog.FileName;
            this.openDialog.DefaultExt = defaultExtension;
            this.openDialog.Filter = fileFilter;
        }

        /// <summary>
        /// Replaces the design-time header and button texts with localized strings. The name
        /// column's header is not set here and keeps its design-time text.
        /// </summary>
        public void ApplyResourceStrings()
        {
            this.pidColumn.HeaderText = WelmeBex.Resources.General.Strings.PidText;
            this.descriptionColumn.HeaderText = WelmeBex.Resources.General.Strings.DescriptionText;
            this.valueColumn.HeaderText = WelmeBex.Resources.General.Strings.ValueText;
            this.unitsColumn.HeaderText = WelmeBex.Resources.General.Strings.UnitsText;
            this.minColumn.HeaderText = WelmeBex.Resources.General.Strings.MinText;
            this.meanColumn.HeaderText = WelmeBex.Resources.General.Strings.MeanText;
            this.maxColumn.HeaderText = WelmeBex.Resources.General.Strings.MaxText;
            this.saveButton.Text = WelmeBex.Resources.General.Strings.SaveText;
            this.openButton.Text = WelmeBex.Resources.General.Strings.OpenText;
            this.configureButton.Text = WelmeBex.Resources.General.Strings.ConfigureText;
        }

        /// <summary>
        /// Works in two passes, collecting rows first and removing them afterwards, because
        /// removing from the BindingSource while enumerating it would break the foreach. Only
        /// PidResponseItem rows are checked; other SampleStatistic rows stay.
        /// </summary>
        private void RemoveExcludedRows()
        {
            List<SampleStatistic> list = new List<SampleStatistic>();
            foreach (SampleStatistic statistic in this.responseBindings)
            {
                if (statistic is PidResponseItem)
                {
                    PidCodepoint pid = (statistic as PidResponseItem).PIDResponse.GetPid();
                    if (!this.settings.Evaluate(pid))
                    {
                        list.Add(statistic);
                        // The cache entry is dropped together with the row. If the filter later
                        // allows this PID again, its next response creates a fresh row.
                        if (this.responseCache.ContainsKey(pid))
                        {
                            this.responseCache.Remove(pid);
                        }
                    }
                }
            }
            if (list.Count > 0)
            {
                // Suspended so the removals are applied as one batch; the finally block resumes
                // binding even if a Remove throws.
                this.responseBindings.SuspendBinding();
                try
                {
                    foreach (SampleStatistic removed in list)
                    {
                        this.responseBindings.Remove(removed);
                    }
                }
                finally
                {
                    this.responseBindings.ResumeBinding();
                }
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file. The root element records the culture name
        /// and FormatVersion, and every bound row becomes one child element written by its own
        /// WriteXml. The invariant culture keeps numbers independent of the user's locale.
        /// </summary>
        private void SaveToFile(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;
                writer.WriteStartDocument();
                CultureInfo info = CultureInfo.InvariantCulture;
                writer.WriteStartElement(PayloadLoader.dhc());
                writer.WriteAttributeString(PayloadLoader.dhd(), info.Name);
                writer.WriteAttributeString(PayloadLoader.dhe(), FormatVersion.ToString());
                foreach (SampleStatistic statistic in this.responseBindings)
                {
                    writer.WriteStartElement(PayloadLoader.eeo());
                    statistic.WriteXml(writer, info);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                // Closing the writer flushes its buffered output before the using block disposes
                // the stream.
                writer.Close();
            }
        }

        /// <summary>
        /// Replaces the grid contents with rows read from an XML file written by SaveToFile. If the
        /// root element is not found, nothing changes. Exceptions propagate to OnOpenClick, which
        /// reports them.
        /// </summary>
        private void LoadFromFile(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the document loads without resolving external resources such
                // as referenced DTDs.
                document.XmlResolver = null;
                document.Load(stream);
                XmlNode node = Support.XmlNodeLocator.FindNode(PayloadLoader.dhc(), document.ChildNodes);
                if (node != null)
                {
                    this.responseBindings.SuspendBinding();
                    try
                    {
                        // The rows are cleared before the version check, so a rejected file leaves
                        // the grid empty. responseCache is not touched here.
                        this.responseBindings.Clear();
                        // A missing culture attribute throws a NullReferenceException, which
                        // OnOpenClick passes to ShowError.
                        CultureInfo info = CultureInfo.GetCultureInfo(node.Attributes[PayloadLoader.dhd()].Value);
                        XmlAttribute attribute = node.Attributes[PayloadLoader.dhe()];
                        if ((attribute == null) || (Version.Parse(attribute.Value) != FormatVersion))
                        {
                            MessageBox.Show(this, PayloadLoader.eem(), PayloadLoader.een(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        foreach (XmlNode current in node.SelectNodes(PayloadLoader.eeo()))
                        {
                            // Entries that ReadStatistic returns as null are skipped rather than
                            // added.
                            SampleStatistic statistic = SampleStatistic.ReadStatistic(current, info, this.context.Obd);
                            if (statistic != null)
                            {
                                this.responseBindings.Add(statistic);
                            }
                        }
                        // Save stays disabled when the file produced no rows.
                        this.saveButton.Enabled = this.responseBindings.Count > 0;
                    }
                    finally
                    {
                        this.responseBindings.ResumeBinding();
                    }
                }
            }
        }

        /// <summary>
        /// Any failure while loading is swallowed. settings then keeps its previous object, or
        /// becomes an empty ConditionGroup on the first call, so it is never null after this
        /// method.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                string path = this.SettingsPath;
                if (File.Exists(path))
                {
                    this.settings = ConditionGroup.Load(path);
                }
            }
            catch
            {
            }
            if (this.settings == null)
            {
                this.settings = new ConditionGroup();
            }
        }

        /// <summary>
        /// Exchange sort on the binding list: each position i is compared with every later position
        /// j and swapped when out of order, so position i ends with the first remaining row in sort
        /// order. Ties on the primary key fall back to the secondary key. Example, ascending by
        /// Name with rows B, A, C: i=0 swaps B and A giving A, B, C; A against C stays; i=1, B
        /// against C stays. Rows added later by ApplyResponse are appended until the next header
        /// click.
        /// </summary>
        private void SortRows()
        {
            this.responseBindings.SuspendBinding();
            try
            {
                Comparison<SampleStatistic> primary;
                Comparison<SampleStatistic> secondary;
                switch (this.sortMethod)
                {
                    case SortMethod.Name:
                        primary = SampleStatistic.CompareByName;
                        secondary = SampleStatistic.CompareByDescription;
                        break;

                    case SortMethod.Description:
                        primary = SampleStatistic.CompareByDescription;
                        secondary = SampleStatistic.CompareByName;
                        break;

                    // SortMethod.None returns here without reordering; the finally block still
                    // resumes binding.
                    default:
                        return;
                }
                int count = this.responseBindings.List.Count;
                for (int i = 0; i < count; i++)
                {
                    for (int j = i + 1; j < count; j++)
                    {
                        SampleStatistic first = (SampleStatistic)this.responseBindings.List[i];
                        SampleStatistic second = (SampleStatistic)this.responseBindings.List[j];
                        int num = primary(first, second);
                        if (this.sortAscending)
                        {
                            if ((num > 0) || ((num == 0) && (secondary(first, second) > 0)))
                            {
                                this.responseBindings.List[j] = first;
                                this.responseBindings.List[i] = second;
                            }
                        }
                        else if ((num < 0) || ((num == 0) && (secondary(first, second) < 0)))
                        {
                            this.responseBindings.List[j] = first;
                            this.responseBindings.List[i] = second;
                        }
                    }
                }
            }
            finally
            {
                this.responseBindings.ResumeBinding();
            }
        }

        /// <summary>
        /// Setting ThrowException to false stops the grid from rethrowing after the error has been
        /// shown.
        /// </summary>
        private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            this.ShowError(e.Exception);
            e.ThrowException = false;
        }

        /// <summary>
        /// Column indexes follow the order of Columns.AddRange. Index 0 selects Name sorting and
        /// index 1 selects Description sorting, and other columns are ignored. Clicking the active
        /// sort's column flips its direction, while switching to the other method keeps the current
        /// direction.
        /// </summary>
        private void OnColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        if (this.sortMethod == SortMethod.Name)
                        {
                            this.sortAscending = !this.sortAscending;
                        }
                        else
                        {
                            this.sortMethod = SortMethod.Name;
                        }
                        this.SortRows();
                        break;

                    case 1:
                        if (this.sortMethod == SortMethod.Description)
                        {
                            this.sortAscending = !this.sortAscending;
                        }
                        else
                        {
                            this.sortMethod = SortMethod.Description;
                        }
                        this.SortRows();
                        break;
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// The dialog edits a clone, so Cancel leaves settings untouched. On OK, CopyFrom updates
        /// the existing object in place. The code then raises ContentChanged to refresh
        /// subscriptions, processes pending window messages, drops rows the new filter excludes,
        /// and saves the settings on a background thread.
        /// </summary>
        private void OnConfigureClick(object sender, EventArgs e)
        {
            try
            {
                using (DialogHost host = new DialogHost())
                {
                    ModuleConfigurationView view = new ModuleConfigurationView();
                    view.Initialize(this.context, this.settings.Clone());
                    host.SetContent(view);
                    if (host.ShowDialog(this) == DialogResult.OK)
                    {
                        this.settings.CopyFrom(view.BuildResult());
                        this.OnContentChanged(EventArgs.Empty);
                        Application.DoEvents();
                        this.RemoveExcludedRows();
                        UiDispatcher.RunInBackground(new MethodInvoker(this.SaveSettings));
                    }
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// Runs through UiDispatcher.RunInBackground; a failed write is reported, and the in-memory
        /// settings are kept.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                this.settings.Save(this.SettingsPath);
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// Setting the same value does nothing. Any change raises ContentChanged so the monitor
        /// updates its subscriptions. Turning monitoring on calls ResetBindings(false), which
        /// repaints the row values only, not the schema.
        /// </summary>
        public bool IsMonitoring
        {
            get => 
                this.monitoring;
            set
            {
                if (this.monitoring != value)
                {
                    this.monitoring = value;
                    this.OnContentChanged(EventArgs.Empty);
                    if (this.monitoring)
                    {
                        this.responseBindings.ResetBindings(false);
                    }
                }
            }
        }

        /// <summary>
        /// The settings file sits under context.ProductName, with a name formatted from
        /// ConditionGroup.DefaultValue.
        /// </summary>
        private string SettingsPath =>
            Path.Combine(this.context.ProductName, string.Format(PayloadLoader.eel(), ConditionGroup.DefaultValue));

        /// <summary>
        /// The directory is created, if needed, each time this is read, so the file dialogs never
        /// point at a missing folder.
        /// </summary>
        private string DataFolder
        {
            get
            {
                string path = Path.Combine(this.context.ThemeName, PayloadLoader.duk());
                DirectoryHelper.EnsureDirectoryExists(path);
                return path;
            }
        }

        /// <summary>
        /// Returns null while not monitoring. Advanced mode returns the settings' own entries
        /// without checking the connection. Otherwise, when connected, the PIDs are built from the
        /// enabled sources in a fixed order; with no connection it returns null.
        /// </summary>
        public PidCodepoint[] DisplayedResponses
        {
            get
            {
                if (!this.monitoring)
                {
                    return null;
                }
                if (this.settings.Mode == DisplayMode.Advanced)
                {
                    return this.settings.CollectEntries();
                }
                if (this.context.Obd.GetConnection().IsConnected())
                {
                    List<PidCodepoint> list = new List<PidCodepoint>();
                    // AllSaePids and NumericSaePids are mutually exclusive here: AllSaePids wins. Other
                    // sources are appended, and only catalog items are checked for duplicates, so
                    // the array can contain the same PID more than once.
                    if (this.settings.Criterion.AllSaePids)
                    {
                        list.AddRange(this.context.Obd.GetVehicle().GetAllPids());
                    }
                    else if (this.settings.Criterion.NumericSaePids)
                    {
                        list.AddRange(this.context.Obd.GetVehicle().GetSupportedPids());
                    }
                    if (this.settings.Criterion.Auxiliary)
                    {
                        list.AddRange(PidCodepoint.GetStandardSet().GetAll());
                    }
                    if (this.settings.Criterion.UserDefined)
                    {
                        foreach (BrowseItem item in ItemCatalog.GetItems())
                        {
                            if (!list.Contains((PidCodepoint)item))
                            {
                                list.Add((PidCodepoint)item);
                            }
                        }
                    }
                    if (this.settings.Criterion.FuelUsage)
                    {
                        // The custom set is resolved against the current Obd context.
                        list.AddRange(PidCodepoint.GetCustomSet().GetItems(this.context.Obd));
                    }
                    return list.ToArray();
                }
                return null;
            }
        }

        public event EventHandler ContentChanged;

        /// <summary>
        /// The null-conditional call lets this run before Attach has added a handler.
        /// </summary>
        protected void OnContentChanged(EventArgs e)
        {
            this.ContentChanged?.Invoke(this, e);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            this.toolStripContainer = new ToolStripContainer();
            this.toolStrip = new ToolStrip();
            this.saveButton = new ToolStripButton();
            this.openButton = new ToolStripButton();
            this.separatorButton = new ToolStripSeparator();
            this.configureButton = new ToolStripButton();
            this.saveDialog = new SaveFileDialog();
            this.openDialog = new OpenFileDialog();
            this.responseGrid = new DoubleBufferedGrid();
            this.responseBindings = new BindingSource(this.components);
            this.pidColumn = new DataGridViewTextBoxColumn();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.descriptionColumn = new DataGridViewTextBoxColumn();
            this.valueColumn = new DataGridViewTextBoxColumn();
            this.unitsColumn = new DataGridViewTextBoxColumn();
            this.minColumn = new DataGridViewTextBoxColumn();
            this.meanColumn = new DataGridViewTextBoxColumn();
            this.maxColumn = new DataGridViewTextBoxColumn();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((ISupportInitialize)this.responseGrid).BeginInit();
            ((ISupportInitialize)this.responseBindings).BeginInit();
            base.SuspendLayout();
            this.toolStripContainer.ContentPanel.Controls.Add(this.responseGrid);
            this.toolStripContainer.ContentPanel.Margin = new Padding(6);
            this.toolStripContainer.ContentPanel.Size = new Size(0x4a4, 0x24a);
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.Location = new Point(0, 0);
            this.toolStripContainer.Margin = new Padding(6);
            this.toolStripContainer.Name = PayloadLoader.dgb();
            this.toolStripContainer.Size = new Size(0x4a4, 0x271);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            this.toolStrip.Dock = DockStyle.None;
            this.toolStrip.ImageScalingSize = new Size(0x20, 0x20);
            ToolStripItem[] toolStripItems = new ToolStripItem[] { this.saveButton, this.openButton, this.separatorButton, this.configureButton };
            this.toolStrip.Items.AddRange(toolStripItems);
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = PayloadLoader.dgj();
            this.toolStrip.Size = new Size(0x4a4, 0x27);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.saveButton.Enabled = false;
            this.saveButton.Image = Images.BitmapImage147;
            this.saveButton.ImageTransparentColor = Color.Magenta;
            this.saveButton.Name = PayloadLoader.eeg();
            this.saveButton.Size = new Size(0x65, 0x24);
            this.saveButton.Text = PayloadLoader.dgl();
            this.saveButton.Click += new EventHandler(this.OnSaveClick);
            this.openButton.Image = Images.BitmapImage108;
            this.openButton.ImageTransparentColor = Color.Magenta;
            this.openButton.Name = PayloadLoader.dgm();
            this.openButton.Size = new Size(110, 0x24);
            this.openButton.Text = PayloadLoader.dgn();
            this.openButton.Click += new EventHandler(this.OnOpenClick);
            this.separatorButton.Name = PayloadLoader.dgq();
            this.separatorButton.Size = new Size(6, 0x27);
            this.configureButton.Image = Images.BitmapImage034;
            this.configureButton.ImageTransparentColor = Color.Magenta;
            this.configureButton.Name = PayloadLoader.eeh();
            this.configureButton.Size = new Size(0x9d, 0x24);
            this.configureButton.Text = PayloadLoader.eei();
            this.configureButton.Click += new EventHandler(this.OnConfigureClick);
            this.responseGrid.AllowUserToAddRows = false;
            this.responseGrid.AllowUserToDeleteRows = false;
            this.responseGrid.AutoGenerateColumns = false;
            this.responseGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.responseGrid.BackgroundColor = Color.WhiteSmoke;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font(PayloadLoader.ddb(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.responseGrid.ColumnHeadersDefaultCellStyle = style;
            this.responseGrid.ColumnHeadersHeight = 0x1a;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[] { this.pidColumn, this.nameColumn, this.descriptionColumn, this.valueColumn, this.unitsColumn, this.minColumn, this.meanColumn, this.maxColumn };
            this.responseGrid.Columns.AddRange(dataGridViewColumns);
            this.responseGrid.DataSource = this.responseBindings;
            this.responseGrid.Dock = DockStyle.Fill;
            this.responseGrid.Location = new Point(0, 0);
            this.responseGrid.Margin = new Padding(6);
            this.responseGrid.MultiSelect = false;
            this.responseGrid.Name = PayloadLoader.dhv();
            this.responseGrid.ReadOnly = true;
            this.responseGrid.RowHeadersVisible = false;
            this.responseGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.responseGrid.RowTemplate.Height = 0x19;
            this.responseGrid.Size = new Size(0x4a4, 0x24a);
            this.responseGrid.TabIndex = 0;
            this.responseGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.OnColumnHeaderClick);
            this.responseBindings.DataSource = typeof(SampleStatistic);
            this.pidColumn.DataPropertyName = PayloadLoader.dcx();
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.pidColumn.DefaultCellStyle = style2;
            this.pidColumn.FillWeight = 30f;
            this.pidColumn.HeaderText = PayloadLoader.dld();
            this.pidColumn.Name = PayloadLoader.ddk();
            this.pidColumn.ReadOnly = true;
            this.nameColumn.DataPropertyName = PayloadLoader.duf();
            this.nameColumn.FillWeight = 30f;
            this.nameColumn.HeaderText = PayloadLoader.duf();
            this.nameColumn.Name = PayloadLoader.dug();
            this.nameColumn.ReadOnly = true;
            this.descriptionColumn.DataPropertyName = PayloadLoader.dge();
            this.descriptionColumn.HeaderText = PayloadLoader.dge();
            this.descriptionColumn.Name = PayloadLoader.dhq();
            this.descriptionColumn.ReadOnly = true;
            this.valueColumn.DataPropertyName = PayloadLoader.dgf();
            style3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.valueColumn.DefaultCellStyle = style3;
            this.valueColumn.FillWeight = 30f;
            this.valueColumn.HeaderText = PayloadLoader.dgf();
            this.valueColumn.Name = PayloadLoader.dhr();
            this.valueColumn.ReadOnly = true;
            this.unitsColumn.DataPropertyName = PayloadLoader.dfe();
            this.unitsColumn.FillWeight = 30f;
            this.unitsColumn.HeaderText = PayloadLoader.dfe();
            this.unitsColumn.Name = PayloadLoader.eej();
            this.unitsColumn.ReadOnly = true;
            this.minColumn.DataPropertyName = PayloadLoader.dgg();
            style4.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.minColumn.DefaultCellStyle = style4;
            this.minColumn.FillWeight = 30f;
            this.minColumn.HeaderText = PayloadLoader.dgg();
            this.minColumn.Name = PayloadLoader.dgg();
            this.minColumn.ReadOnly = true;
            this.meanColumn.DataPropertyName = PayloadLoader.dyw();
            style5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.meanColumn.DefaultCellStyle = style5;
            this.meanColumn.FillWeight = 30f;
            this.meanColumn.HeaderText = PayloadLoader.dyw();
            this.meanColumn.Name = PayloadLoader.dyw();
            this.meanColumn.ReadOnly = true;
            this.maxColumn.DataPropertyName = PayloadLoader.dgh();
            style6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.maxColumn.DefaultCellStyle = style6;
            this.maxColumn.FillWeight = 30f;
            this.maxColumn.HeaderText = PayloadLoader.dgh();
            this.maxColumn.Name = PayloadLoader.dgh();
            this.maxColumn.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(12f, 25f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.DoubleBuffered = true;
            this.Margin = new Padding(6);
            this.Name = PayloadLoader.eek();
            base.Size = new Size(0x4a4, 0x271);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((ISupportInitialize)this.responseGrid).EndInit();
            ((ISupportInitialize)this.responseBindings).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The components container owns responseBindings, so disposing it also releases the
        /// binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reloads the filter after a preference change. Rows already shown are not re-filtered
        /// here.
        /// </summary>
        private void OnPreferencesChanged(object sender, EventArgs e)
        {
            try
            {
                this.LoadSettings();
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// The event arguments and this view are bundled in a ViewRefresher so the UI-thread call
        /// and the background call share them. When IsActive() is true, monitoring is on and the
        /// mode is Advanced, ContentChanged is raised on a background thread so subscriptions are
        /// recomputed.
        /// </summary>
        private void OnConnectionChanged(object sender, DataChangedEventArgs e)
        {
            ViewRefresher refresher = new ViewRefresher();
            refresher.args = e;
            refresher.owner = this;
            try
            {
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(refresher.RefreshState));
                if (refresher.args.IsActive() && (this.monitoring && (this.settings.Mode == DisplayMode.Advanced)))
                {
                    UiDispatcher.RunInBackground(new MethodInvoker(refresher.RaiseChanged));
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// File and XML errors from SaveToFile are caught here and shown.
        /// </summary>
        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                if (this.saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SaveToFile(this.saveDialog.FileName);
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// Errors from LoadFromFile, including a missing culture attribute or a malformed version
        /// string, are caught here and shown.
        /// </summary>
        private void OnOpenClick(object sender, EventArgs e)
        {
            try
            {
                if (this.openDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.LoadFromFile(this.openDialog.FileName);
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception);
            }
        }

        /// <summary>
        /// The filter runs on the calling thread before any UI marshalling. Responses that arrive
        /// while not monitoring, or for excluded PIDs, never reach the UI thread.
        /// </summary>
        private void OnResponseReceived(object sender, DataEventArgs e)
        {
            ResponseUpdater updater = new ResponseUpdater();
            updater.owner = this;
            updater.args = e;
            if (this.monitoring && this.settings.Evaluate(updater.args.GetResponse().GetPid()))
            {
                this.InvokeIfReady(new MethodInvoker(updater.ApplyResponse));
            }
        }

        /// <summary>
        /// Work that arrives before the control's window handle exists is dropped, not queued.
        /// </summary>
        private void InvokeIfReady(MethodInvoker invoker)
        {
            if (this.IsHandleCreated)
            {
                UiDispatcher.InvokeOnUi(this, invoker);
            }
        }

        /// <summary>
        /// Reads context.ErrorBanner, so errors can only be shown after Attach has set context.
        /// </summary>
        private void ShowError(Exception exception)
        {
            this.context.ErrorBanner.DisplayError(exception);
        }

        public enum SortMethod
        {
            None,
            Name,
            Description
        }

        /// <summary>
        /// Carries one connection-change event's data to the UI thread.
        /// </summary>
        private sealed class ViewRefresher
        {
            public DataChangedEventArgs args;
            public PidDataView owner;

            /// <summary>
            /// When IsActive() is true, the rows and the cache are cleared together so the next
            /// responses rebuild the grid. Open stays disabled for as long as IsActive() holds.
            /// </summary>
            internal void RefreshState()
            {
                try
                {
                    if (this.args.IsActive())
                    {
                        this.owner.responseBindings.Clear();
                        this.owner.responseCache.Clear();
                    }
                    this.owner.openButton.Enabled = !this.args.IsActive();
                }
                catch (Exception exception)
                {
                    this.owner.ShowError(exception);
                }
            }

            internal void RaiseChanged()
            {
                try
                {
                    this.owner.OnContentChanged(EventArgs.Empty);
                }
                catch (Exception exception)
                {
                    this.owner.ShowError(exception);
                }
            }
        }

        /// <summary>
        /// Carries one response to the UI thread, where it is merged into the grid.
        /// </summary>
        private sealed class ResponseUpdater
        {
            public PidDataView owner;
            public DataEventArgs args;

            /// <summary>
            /// A known PID swaps the new response into its cached row and repaints the whole grid
            /// only when the 100 ms gate passes. New values land in the row at once but may show
            /// only at a later repaint. An unknown PID gets a new item in both the cache and the
            /// bindings, and Save is enabled.
            /// </summary>
            internal void ApplyResponse()
            {
                try
                {
                    if (this.owner.responseCache.ContainsKey(this.args.GetResponse().GetPid()))
                    {
                        this.owner.responseCache[this.args.GetResponse().GetPid()].PIDResponse = this.args.GetResponse();
                        if (this.owner.monitoring && this.owner.throttle.TryPass())
                        {
                            this.owner.responseGrid.Refresh();
                        }
                    }
                    else
                    {
                        PidResponseItem item = new PidResponseItem(this.args.GetResponse());
                        this.owner.responseCache.Add(this.args.GetResponse().GetPid(), item);
                        this.owner.responseBindings.SuspendBinding();
                        this.owner.responseBindings.Add(item);
                        this.owner.responseBindings.ResumeBinding();
                        this.owner.saveButton.Enabled = true;
                    }
                }
                catch (Exception exception)
                {
                    this.owner.ShowError(exception);
                }
            }
        }

        /// <summary>
        /// Passes DisplayedResponses through unchanged, so the monitor can receive null.
        /// </summary>
        System.Collections.IEnumerable HostEvents.IPlotHost.GetRequestedPids()
        {
            return DisplayedResponses;
        }
    }
}
