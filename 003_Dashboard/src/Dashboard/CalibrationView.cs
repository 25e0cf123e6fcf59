/*
 * A WinForms panel reads a vehicle's calibration data over the app's OBD connection and shows it
 * in two grids: general information (VIN, calibration IDs, verification numbers) on top and
 * performance-tracking counters below. Reads run in the background through ReadData. Grid updates,
 * button states and the status label are marshalled back to the UI thread through small binder
 * objects passed to Dispatch.UiDispatcher. The last result is kept in vehicleInfo, which can be
 * saved to XML, loaded back or exported as an HTML report. Attach must run before anything touches
 * the connection, because obd, appContext and errorBanner are only set there.
 */
namespace Dashboard
{
    using App;
    using App.Localization;
    using WelmeBex.Controls;
    using WelmeBex.Resources;
    using WelmeBex.Resources.General;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class CalibrationView : UserControl, IConfigurable, IApplyResources
    {
        /// <summary>
        /// Static file settings shared by the save and open dialogs; the filter is built once by
        /// formatting the extension into a template.
        /// </summary>
        private static readonly string FormatVersion = PayloadLoader.dfy();
        private static readonly string FileExtension = PayloadLoader.dhl();
        private static readonly string FileFilter = string.Format(PayloadLoader.dhm(), FileExtension);
        private IErrorBanner errorBanner;
        /// <summary>
        /// Connection id seen by the last successful read; -1 means no read has finished yet.
        /// IsStale compares it with the current connection id to decide whether activation should
        /// trigger a new read.
        /// </summary>
        private int readConnectionId = -1;
        private IAppContext appContext;
        private Core.CalibrationInformation vehicleInfo;
        private Core.EcuSelectionModel obd;
        /// <summary>
        /// Guards ReadData so a second read does not start while one is still running. It is
        /// cleared when the read ends and also when the link drops.
        /// </summary>
        private bool isReading;
        private ImageCycler busyIndicator;
        private bool isActive;
        private IContainer components;
        private DataGridView countersGrid;
        private ToolStripContainer toolStripContainer;
        private ToolStrip toolStrip;
        private ToolStripButton saveButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton refreshButton;
        private BindingSource trackingBindingSource;
        private BindingSource infoBindingSource;
        private DataGridView infoGrid;
        private DataGridViewTextBoxColumn infoDescriptionColumn;
        private DataGridViewTextBoxColumn infoValueColumn;
        private DataGridViewTextBoxColumn counterColumn;
        private DataGridViewTextBoxColumn counterDescriptionColumn;
        private DataGridViewTextBoxColumn counterValueColumn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel titleLabel;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel statusLabel;
        private ToolStripButton openButton;
        private ToolStripButton exportButton;
        private SplitContainer splitContainer;
        private TableLayoutPanel trackingTable;
        private TableLayoutPanel infoTable;
        private Label infoHeaderLabel;
        private Label trackingHeaderLabel;

        /// <summary>
        /// SetStatus(null) hides the empty status label from the start. The busy indicator animates
        /// by passing frames back through SetStatusImage.
        /// </summary>
        public CalibrationView()
        {
            InitializeComponent();
            ApplyResourceStrings();
            SetStatus(null);
            busyIndicator = ImageCycler.Create(new ImageHandler(SetStatusImage));
            this.infoHeaderLabel.Text = WelmeBex.Resources.General.Strings.GeneralInformationText;
            this.trackingHeaderLabel.Text = WelmeBex.Resources.General.Strings.InPerformanceTrackingText;
        }

        /// <summary>
        /// Handles link changes from the connection. Refresh and open button states are updated on
        /// the UI thread first. A new link then triggers a read, but only while the view is active.
        /// A lost link clears isReading, so the next read is not blocked by one that was
        /// interrupted.
        /// </summary>
        private void OnConnectionChanged(object sender, Core.DataChangedEventArgs e)
        {
            RefreshStateUpdater updater = new RefreshStateUpdater();
            updater.Owner = this;
            updater.ConnectionChange = e;
            try
            {
                Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(updater.UpdateRefreshState));
                if (updater.ConnectionChange.IsConnected)
                {
                    if (this.isActive)
                    {
                        this.RequestRead();
                    }
                }
                else
                {
                    this.isReading = false;
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// The read runs in the background so the UI thread stays responsive. Errors thrown while
        /// queueing it go to the banner.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.errorBanner.ClearError();
                Dispatch.UiDispatcher.RunInBackground(new MethodInvoker(this.RefreshRead));
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Designer layout: a horizontal split with the info table on top and the tracking table
        /// below. Each grid is bound to a BindingSource typed to InfoRow or TrackingRecord, and its
        /// columns bind by DataPropertyName. Save and export start disabled until data exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.toolStripContainer = new ToolStripContainer();
            this.splitContainer = new SplitContainer();
            this.infoTable = new TableLayoutPanel();
            this.infoGrid = new DataGridView();
            this.infoDescriptionColumn = new DataGridViewTextBoxColumn();
            this.infoValueColumn = new DataGridViewTextBoxColumn();
            this.infoBindingSource = new BindingSource(this.components);
            this.infoHeaderLabel = new Label();
            this.trackingTable = new TableLayoutPanel();
            this.countersGrid = new DataGridView();
            this.counterColumn = new DataGridViewTextBoxColumn();
            this.counterDescriptionColumn = new DataGridViewTextBoxColumn();
            this.counterValueColumn = new DataGridViewTextBoxColumn();
            this.trackingBindingSource = new BindingSource(this.components);
            this.trackingHeaderLabel = new Label();
            this.toolStrip = new ToolStrip();
            this.saveButton = new ToolStripButton();
            this.openButton = new ToolStripButton();
            this.exportButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.refreshButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.titleLabel = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.statusLabel = new ToolStripLabel();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.infoTable.SuspendLayout();
            ((ISupportInitialize)this.infoGrid).BeginInit();
            ((ISupportInitialize)this.infoBindingSource).BeginInit();
            this.trackingTable.SuspendLayout();
            ((ISupportInitialize)this.countersGrid).BeginInit();
            ((ISupportInitialize)this.trackingBindingSource).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            this.toolStripContainer.ContentPanel.Controls.Add(this.splitContainer);
            this.toolStripContainer.ContentPanel.Size = new Size(0x2b0, 0x187);
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.Location = new Point(0, 0);
            this.toolStripContainer.Name = PayloadLoader.dgb();
            this.toolStripContainer.Size = new Size(0x2b0, 430);
            this.toolStripContainer.TabIndex = 2;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = PayloadLoader.dhn();
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.infoTable);
            this.splitContainer.Panel2.Controls.Add(this.trackingTable);
            this.splitContainer.Size = new Size(0x2b0, 0x187);
            this.splitContainer.SplitterDistance = 0x95;
            this.splitContainer.TabIndex = 2;
            this.infoTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.infoTable.ColumnCount = 1;
            this.infoTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.infoTable.Controls.Add(this.infoGrid, 0, 1);
            this.infoTable.Controls.Add(this.infoHeaderLabel, 0, 0);
            this.infoTable.Dock = DockStyle.Fill;
            this.infoTable.Location = new Point(0, 0);
            this.infoTable.Name = PayloadLoader.dho();
            this.infoTable.Padding = new Padding(0, 3, 0, 0);
            this.infoTable.RowCount = 2;
            this.infoTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
            this.infoTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.infoTable.Size = new Size(0x2b0, 0x95);
            this.infoTable.TabIndex = 9;
            this.infoGrid.AllowUserToAddRows = false;
            this.infoGrid.AllowUserToDeleteRows = false;
            this.infoGrid.AutoGenerateColumns = false;
            this.infoGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.infoGrid.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(PayloadLoader.ddb(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.infoGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.infoGrid.ColumnHeadersHeight = 0x1a;
            this.infoGrid.Columns.AddRange(new DataGridViewColumn[] { this.infoDescriptionColumn, this.infoValueColumn });
            this.infoGrid.DataSource = this.infoBindingSource;
            this.infoGrid.Dock = DockStyle.Fill;
            this.infoGrid.Location = new Point(2, 30);
            this.infoGrid.Margin = new Padding(0, 1, 0, 0);
            this.infoGrid.Name = PayloadLoader.dhp();
            this.infoGrid.RowHeadersVisible = false;
            this.infoGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.infoGrid.RowTemplate.DefaultCellStyle.Font = new Font(PayloadLoader.ddb(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.infoGrid.RowTemplate.Height = 0x19;
            this.infoGrid.Size = new Size(0x2ac, 0x75);
            this.infoGrid.TabIndex = 8;
            this.infoDescriptionColumn.DataPropertyName = PayloadLoader.dge();
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new Font(PayloadLoader.ddb(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.infoDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.infoDescriptionColumn.HeaderText = PayloadLoader.dge();
            this.infoDescriptionColumn.Name = PayloadLoader.dhq();
            this.infoDescriptionColumn.ReadOnly = true;
            this.infoValueColumn.DataPropertyName = PayloadLoader.dgf();
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new Font(PayloadLoader.ddb(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.infoValueColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.infoValueColumn.FillWeight = 200f;
            this.infoValueColumn.HeaderText = PayloadLoader.dgf();
            this.infoValueColumn.Name = PayloadLoader.dhr();
            this.infoBindingSource.DataSource = typeof(InfoRow);
            this.infoHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.infoHeaderLabel.Dock = DockStyle.Fill;
            this.infoHeaderLabel.Font = new Font(PayloadLoader.ddb(), 9.75f);
            this.infoHeaderLabel.ImeMode = ImeMode.NoControl;
            this.infoHeaderLabel.Location = new Point(2, 5);
            this.infoHeaderLabel.Margin = new Padding(0);
            this.infoHeaderLabel.Name = PayloadLoader.dhs();
            this.infoHeaderLabel.Size = new Size(0x2ac, 0x16);
            this.infoHeaderLabel.TabIndex = 9;
            this.infoHeaderLabel.Text = PayloadLoader.dht();
            this.trackingTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.trackingTable.ColumnCount = 1;
            this.trackingTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.trackingTable.Controls.Add(this.countersGrid, 0, 1);
            this.trackingTable.Controls.Add(this.trackingHeaderLabel, 0, 0);
            this.trackingTable.Dock = DockStyle.Fill;
            this.trackingTable.Location = new Point(0, 0);
            this.trackingTable.Name = PayloadLoader.dhu();
            this.trackingTable.RowCount = 2;
            this.trackingTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
            this.trackingTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.trackingTable.Size = new Size(0x2b0, 238);
            this.trackingTable.TabIndex = 5;
            this.countersGrid.AllowUserToAddRows = false;
            this.countersGrid.AllowUserToDeleteRows = false;
            this.countersGrid.AutoGenerateColumns = false;
            this.countersGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.countersGrid.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font(PayloadLoader.ddb(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.countersGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.countersGrid.ColumnHeadersHeight = 0x1a;
            this.countersGrid.Columns.AddRange(new DataGridViewColumn[] { this.counterColumn, this.counterDescriptionColumn, this.counterValueColumn });
            this.countersGrid.DataSource = this.trackingBindingSource;
            this.countersGrid.Dock = DockStyle.Fill;
            this.countersGrid.Location = new Point(2, 0x1b);
            this.countersGrid.Margin = new Padding(0, 1, 0, 0);
            this.countersGrid.MultiSelect = false;
            this.countersGrid.Name = PayloadLoader.dhv();
            this.countersGrid.ReadOnly = true;
            this.countersGrid.RowHeadersVisible = false;
            this.countersGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.countersGrid.RowTemplate.Height = 0x19;
            this.countersGrid.Size = new Size(0x2ac, 0xd1);
            this.countersGrid.TabIndex = 4;
            this.counterColumn.DataPropertyName = PayloadLoader.dhw();
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.counterColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.counterColumn.FillWeight = 20f;
            this.counterColumn.HeaderText = PayloadLoader.dhx();
            this.counterColumn.MinimumWidth = 60;
            this.counterColumn.Name = PayloadLoader.dhy();
            this.counterColumn.ReadOnly = true;
            this.counterDescriptionColumn.DataPropertyName = PayloadLoader.dge();
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.counterDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.counterDescriptionColumn.HeaderText = PayloadLoader.dge();
            this.counterDescriptionColumn.MinimumWidth = 450;
            this.counterDescriptionColumn.Name = PayloadLoader.dhz();
            this.counterDescriptionColumn.ReadOnly = true;
            this.counterValueColumn.DataPropertyName = PayloadLoader.dgf();
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.counterValueColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.counterValueColumn.FillWeight = 20f;
            this.counterValueColumn.HeaderText = PayloadLoader.dgf();
            this.counterValueColumn.MinimumWidth = 60;
            this.counterValueColumn.Name = PayloadLoader.dia();
            this.counterValueColumn.ReadOnly = true;
            this.trackingBindingSource.DataSource = typeof(TrackingRecord);
            this.trackingHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.trackingHeaderLabel.Dock = DockStyle.Fill;
            this.trackingHeaderLabel.Font = new Font(PayloadLoader.ddb(), 9.75f);
            this.trackingHeaderLabel.ImeMode = ImeMode.NoControl;
            this.trackingHeaderLabel.Location = new Point(2, 2);
            this.trackingHeaderLabel.Margin = new Padding(0);
            this.trackingHeaderLabel.Name = PayloadLoader.dib();
            this.trackingHeaderLabel.Size = new Size(0x2ac, 0x16);
            this.trackingHeaderLabel.TabIndex = 5;
            this.trackingHeaderLabel.Text = PayloadLoader.dic();
            this.toolStrip.Dock = DockStyle.None;
            this.toolStrip.ImageScalingSize = new Size(0x20, 0x20);
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.saveButton, this.openButton, this.exportButton, this.toolStripSeparator1, this.refreshButton, this.toolStripSeparator2, this.titleLabel, this.toolStripSeparator3, this.statusLabel });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = PayloadLoader.dgj();
            this.toolStrip.Size = new Size(0x2b0, 0x27);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            this.saveButton.Enabled = false;
            this.saveButton.Image = Images.BitmapImage147;
            this.saveButton.ImageTransparentColor = Color.Magenta;
            this.saveButton.Name = PayloadLoader.dgk();
            this.saveButton.Size = new Size(0x43, 0x24);
            this.saveButton.Text = PayloadLoader.dgl();
            this.saveButton.Click += new EventHandler(this.SaveButton_Click);
            this.openButton.Image = Images.BitmapImage108;
            this.openButton.ImageTransparentColor = Color.Magenta;
            this.openButton.Name = PayloadLoader.dgm();
            this.openButton.Size = new Size(0x48, 0x24);
            this.openButton.Text = PayloadLoader.dgn();
            this.openButton.Click += new EventHandler(this.OpenButton_Click);
            this.exportButton.Enabled = false;
            this.exportButton.Image = Images.BitmapImage065;
            this.exportButton.ImageTransparentColor = Color.Magenta;
            this.exportButton.Name = PayloadLoader.dgo();
            this.exportButton.Size = new Size(0x4c, 0x24);
            this.exportButton.Text = PayloadLoader.dgp();
            this.exportButton.Click += new EventHandler(this.ExportButton_Click);
            this.toolStripSeparator1.Name = PayloadLoader.dgq();
            this.toolStripSeparator1.Size = new Size(6, 0x27);
            this.refreshButton.Image = Images.BitmapImage140;
            this.refreshButton.ImageTransparentColor = Color.Magenta;
            this.refreshButton.Name = PayloadLoader.dgr();
            this.refreshButton.Size = new Size(0x52, 0x24);
            this.refreshButton.Text = PayloadLoader.dgs();
            this.refreshButton.Click += new EventHandler(this.RefreshButton_Click);
            this.toolStripSeparator2.Name = PayloadLoader.dgt();
            this.toolStripSeparator2.Size = new Size(6, 0x27);
            this.titleLabel.Font = new Font(PayloadLoader.dgu(), 9f, FontStyle.Bold);
            this.titleLabel.Name = PayloadLoader.dgv();
            this.titleLabel.Size = new Size(0xc2, 0x24);
            this.titleLabel.Text = PayloadLoader.did();
            this.toolStripSeparator3.Name = PayloadLoader.die();
            this.toolStripSeparator3.Size = new Size(6, 0x27);
            this.statusLabel.Font = new Font(PayloadLoader.dgu(), 9f, FontStyle.Bold);
            this.statusLabel.Name = PayloadLoader.dgy();
            this.statusLabel.Size = new Size(0, 0x24);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.toolStripContainer);
            base.Margin = new Padding(2);
            base.Name = PayloadLoader.dif();
            base.Size = new Size(0x2b0, 430);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.infoTable.ResumeLayout(false);
            ((ISupportInitialize)this.infoGrid).EndInit();
            ((ISupportInitialize)this.infoBindingSource).EndInit();
            this.trackingTable.ResumeLayout(false);
            ((ISupportInitialize)this.countersGrid).EndInit();
            ((ISupportInitialize)this.trackingBindingSource).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Reads directly only when the connection needs no warning and either the confirm-read
        /// prompt is off or the connection cannot affect the vehicle. Otherwise the confirmation
        /// dialog is shown on the UI thread. For example, if no warning is required, the prompt is
        /// on and MayAffectVehicle is true, ConfirmAndRead runs.
        /// </summary>
        private void RequestRead()
        {
            if (!this.appContext.Obd.GetConnection().RequiresWarning() && (!this.appContext.Toolbar.AdapterPrompts.ConfirmCalibrationRead || !this.appContext.Obd.GetConnection().MayAffectVehicle()))
            {
                this.ReadData();
            }
            else
            {
                Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.ConfirmAndRead));
            }
        }

        /// <summary>
        /// Writes the current data as indented UTF-8 XML: a root element carrying the culture name
        /// and FormatVersion, then the data's own XML. Nothing is written when there is no data.
        /// FileMode.Create overwrites an existing file.
        /// </summary>
        private void SaveToFile(string fileName)
        {
            Core.CalibrationInformation info = this.VehicleInfo;
            if (info != null)
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                {
                    XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 2;
                    writer.Namespaces = false;
                    writer.WriteStartDocument();
                    // Values are written with the invariant culture, and its name is stored so
                    // LoadFromFile can parse with the same culture.
                    CultureInfo provider = CultureInfo.InvariantCulture;
                    writer.WriteStartElement(PayloadLoader.dhc());
                    writer.WriteAttributeString(PayloadLoader.dhd(), provider.Name);
                    writer.WriteAttributeString(PayloadLoader.dhe(), FormatVersion);
                    info.WriteXml(writer, provider);
                    writer.WriteEndElement();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The dialog is disposed when closed. Nothing is saved unless the user confirms with OK.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.errorBanner.ClearError();
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = this.InitialFolder;
                    dialog.FileName = PayloadLoader.dig();
                    dialog.DefaultExt = FileExtension;
                    dialog.Filter = FileFilter;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.SaveToFile(dialog.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Null or empty text hides the label and clears its image. Any other text becomes both the
        /// label text and its tooltip.
        /// </summary>
        private void SetStatus(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                this.statusLabel.Visible = false;
                this.SetStatusImage(null);
            }
            else
            {
                this.statusLabel.Visible = true;
                this.statusLabel.Text = text;
                this.statusLabel.ToolTipText = text;
            }
        }

        /// <summary>
        /// Returns null when no root element with the expected name is found. Otherwise the culture
        /// stored in the root's attribute is handed to CalibrationInformation.ReadXml, so numbers
        /// parse the same way they were written.
        /// </summary>
        private Core.CalibrationInformation LoadFromFile(string fileName)
        {
            Core.CalibrationInformation info = null;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while
                // loading.
                document.XmlResolver = null;
                document.Load(stream);
                XmlNode node = Support.XmlNodeLocator.FindNode(PayloadLoader.dhc(), document.ChildNodes);
                if (node != null)
                {
                    CultureInfo culture = CultureInfo.GetCultureInfo(node.Attributes[PayloadLoader.dhd()].Value);
                    info = Core.CalibrationInformation.ReadXml(node, culture);
                }
            }
            return info;
        }

        /// <summary>
        /// Unlike save and open, the file name is checked for emptiness before exporting.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.appContext.ErrorBanner.ClearError();
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.FileName = PayloadLoader.dig();
                    dialog.Filter = PayloadLoader.dih();
                    if ((dialog.ShowDialog(this) == DialogResult.OK) && !string.IsNullOrEmpty(dialog.FileName))
                    {
                        this.ExportToHtml(dialog.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        private void SetStatusImage(Image image)
        {
            this.statusLabel.Image = image;
        }

        /// <summary>
        /// Builds an HTML page titled with the vehicle-information text. A dated line sits between
        /// two blank paragraphs, followed by the report built from the current data. Nothing is
        /// written when there is no data.
        /// </summary>
        private void ExportToHtml(string fileName)
        {
            Core.CalibrationInformation info = this.VehicleInfo;
            if (info != null)
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        Html.HtmlPage document = new Html.HtmlPage(WelmeBex.Resources.General.Strings.Mode09VehicleInformationText);
                        document.Add(new Html.HtmlParagraph());
                        document.Add(new Html.HtmlParagraph(string.Format(PayloadLoader.dhb(), WelmeBex.Resources.General.Strings.DateText, DateTime.Now)));
                        document.Add(new Html.HtmlParagraph());
                        document.AddRange(DiagnosticReports.ReportHtml.CreateReport(info));
                        writer.Write(document.ToHtml());
                    }
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread. The motion check and the read come before any binding, so a
        /// failure leaves the grids and vehicleInfo unchanged. Failures go to ErrorReporter rather
        /// than the banner. VehicleInfo is set last, so save and export are enabled only once the
        /// grids are being filled. The finally block always clears isReading and restores the idle
        /// toolbar, even after an error.
        /// </summary>
        private void ReadData()
        {
            if (!this.isReading)
            {
                this.isReading = true;
                try
                {
                    Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.ShowReadingState));
                    ScanTool.Connection.ConnectionManager.Instance.ValidateNotInMotion();
                    Core.CalibrationInformation data = this.obd.GetVehicleInfo().ReadCalibrationInformation();
                    // Recording the connection id marks this data as fresh until the connection
                    // changes.
                    this.readConnectionId = this.obd.GetConnection().GetConnectionId();
                    this.BindCalibrations(data.GetCalibrations());
                    this.BindCounters(data.GetCounters());
                    this.VehicleInfo = data;
                }
                catch (Exception exception)
                {
                    ErrorReporter.ShowError(exception, null);
                }
                finally
                {
                    this.isReading = false;
                    Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.ShowIdleState));
                }
            }
        }

        /// <summary>
        /// The counters are handed to a CounterBinder, so the grid is rebuilt on the UI thread from
        /// the background read.
        /// </summary>
        private void BindCounters(Core.PerformanceTrackingCounters counters)
        {
            CounterBinder binder = new CounterBinder();
            binder.Owner = this;
            binder.Counters = counters;
            Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(binder.BindCounterRows));
        }

        /// <summary>
        /// Same hand-off as BindCounters, for the general-information grid.
        /// </summary>
        private void BindCalibrations(Core.CalibrationValues calibrations)
        {
            CalibrationBinder binder = new CalibrationBinder();
            binder.Owner = this;
            binder.Calibrations = calibrations;
            Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(binder.BindCalibrationRows));
        }

        /// <summary>
        /// Sizes the top panel to fit the info grid's visible rows plus the column header, header
        /// label, margins, padding and two pixels of slack. Values of 100 or less are ignored, so a
        /// nearly empty grid keeps the current split. For example, three visible 25-pixel rows plus
        /// the 26-pixel column header already give 101, before the other spacing is added.
        /// </summary>
        private void AdjustSplitter()
        {
            int num = ((((((this.infoGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + this.infoGrid.ColumnHeadersHeight) + this.splitContainer.Panel1.Padding.Vertical) + this.infoGrid.Margin.Vertical) + 1) + this.infoHeaderLabel.Height) + this.infoTable.Margin.Vertical) + this.infoTable.Padding.Vertical + 1;
            if (num > 100)
            {
                this.splitContainer.SplitterDistance = num;
            }
        }

        private void ReadOnActivate()
        {
            try
            {
                this.RequestRead();
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Save and export are enabled together, only while data is held.
        /// </summary>
        private void UpdateFileButtons()
        {
            try
            {
                this.saveButton.Enabled = this.vehicleInfo != null;
                this.exportButton.Enabled = this.saveButton.Enabled;
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Shows the warning dialog. The option to turn the prompt off is offered only when the
        /// connection does not require the warning. On Yes, the user's choice is stored in
        /// ConfirmCalibrationRead, and the read is queued in the background so the dialog's thread
        /// is not blocked. Any other answer cancels the read.
        /// </summary>
        private void ConfirmAndRead()
        {
            try
            {
                Warnings.OperationWarningPanel message = new Warnings.OperationWarningPanel();
                message.SetMessage(WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning);
                message.SetOptionEnabled(!this.appContext.Obd.GetConnection().RequiresWarning());
                using (Forms2.DialogHost host = new Forms2.DialogHost(false))
                {
                    host.SetContent(message);
                    if (host.ShowDialog(this) == DialogResult.Yes)
                    {
                        this.appContext.Toolbar.AdapterPrompts.ConfirmCalibrationRead = message.IsWarningEnabled();
                        Dispatch.UiDispatcher.RunInBackground(new MethodInvoker(this.ReadAfterConfirm));
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        private void ReadAfterConfirm()
        {
            try
            {
                this.ReadData();
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Shows the reading text without an image, disables refresh so the user cannot queue
        /// another read, and starts the busy animation in the status label.
        /// </summary>
        private void ShowReadingState()
        {
            try
            {
                this.SetStatus(WelmeBex.Resources.General.Strings.ReadingDataText);
                this.SetStatusImage(null);
                this.refreshButton.Enabled = false;
                this.busyIndicator.Running = true;
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Stops the animation, hides the status label and re-enables refresh.
        /// </summary>
        private void ShowIdleState()
        {
            try
            {
                this.busyIndicator.Running = false;
                this.SetStatus(null);
                this.refreshButton.Enabled = true;
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Configure(Skin skin)
        {
            ThemeManager.ApplyToChildren(this, skin);
        }

        public void ApplyResourceStrings()
        {
            this.infoDescriptionColumn.HeaderText = WelmeBex.Resources.General.Strings.DescriptionText;
            this.infoValueColumn.HeaderText = WelmeBex.Resources.General.Strings.ValueText;
            this.infoHeaderLabel.Text = WelmeBex.Resources.General.Strings.GeneralInformationText;
            this.counterColumn.HeaderText = WelmeBex.Resources.General.Strings.CounterText;
            this.counterDescriptionColumn.HeaderText = WelmeBex.Resources.General.Strings.DescriptionText;
            this.counterValueColumn.HeaderText = WelmeBex.Resources.General.Strings.ValueText;
            this.trackingHeaderLabel.Text = WelmeBex.Resources.General.Strings.InPerformanceTrackingText;
            this.saveButton.Text = WelmeBex.Resources.General.Strings.SaveText;
            this.openButton.Text = WelmeBex.Resources.General.Strings.OpenText;
            this.exportButton.Text = WelmeBex.Resources.General.Strings.ExportText;
            this.refreshButton.Text = WelmeBex.Resources.General.Strings.RefreshText;
            this.titleLabel.Text = WelmeBex.Resources.General.Strings.Mode09VehicleInformationText;
        }

        private void DisplayError(Exception exception)
        {
            this.errorBanner.DisplayError(exception);
        }

        /// <summary>
        /// The splitter is recomputed on every resize, so the info panel keeps fitting its rows.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                this.AdjustSplitter();
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Loading replaces the held data and rebuilds both grids from the file. Errors from the
        /// dialog, parsing or binding all go to the banner.
        /// </summary>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.appContext.ErrorBanner.ClearError();
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.InitialDirectory = this.InitialFolder;
                    dialog.FileName = PayloadLoader.dig();
                    dialog.DefaultExt = FileExtension;
                    dialog.Filter = FileFilter;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.VehicleInfo = this.LoadFromFile(dialog.FileName);
                        this.BindCalibrations(this.VehicleInfo.GetCalibrations());
                        this.BindCounters(this.VehicleInfo.GetCounters());
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        private void RefreshRead()
        {
            try
            {
                this.RequestRead();
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// The window handle is created first because the dispatcher marshals onto this control,
        /// and link events may arrive before it is shown. Refresh starts enabled only if the link
        /// is already open.
        /// </summary>
        public void Attach(IAppContext context)
        {
            this.CreateHandle();
            this.appContext = context;
            this.errorBanner = context.ErrorBanner;
            this.obd = context.Obd;
            this.obd.GetConnection().AddLinkChangedHandler(new EventHandler<Core.DataChangedEventArgs>(this.OnConnectionChanged));
            this.refreshButton.Enabled = this.obd.GetConnection().IsLinkOpen();
        }

        /// <summary>
        /// Every assignment also refreshes the save and export buttons on the UI thread.
        /// </summary>
        private Core.CalibrationInformation VehicleInfo
        {
            get
            {
                return this.vehicleInfo;
            }
            set
            {
                this.vehicleInfo = value;
                Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.UpdateFileButtons));
            }
        }

        /// <summary>
        /// True when the current connection id differs from the one recorded by the last read,
        /// including before any read (-1).
        /// </summary>
        private bool IsStale
        {
            get
            {
                return !(this.readConnectionId == this.obd.GetConnection().GetConnectionId());
            }
        }

        private string InitialFolder
        {
            get
            {
                return this.appContext.ThemeName;
            }
        }

        /// <summary>
        /// Only a change of value acts. Becoming active with an open link and stale data starts a
        /// background read.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                if (this.isActive != value)
                {
                    this.isActive = value;
                    if (this.obd.GetConnection().IsLinkOpen() && (this.isActive && this.IsStale))
                    {
                        Dispatch.UiDispatcher.RunInBackground(new MethodInvoker(this.ReadOnActivate));
                    }
                }
            }
        }

        private sealed partial class CalibrationBinder
        {
            public CalibrationView Owner;
            public Core.CalibrationValues Calibrations;

            /// <summary>
            /// Rebuilds the info rows with binding suspended, so the grid refreshes once. The VIN
            /// comes first, then one row per calibration ID, then one per verification number. A
            /// non-empty label is formatted into the description after the base text; an empty
            /// label leaves the base text alone. The splitter is adjusted after the rows are added.
            /// Binding is resumed in finally, even if a getter throws.
            /// </summary>
            internal void BindCalibrationRows()
            {
                try
                {
                    this.Owner.infoBindingSource.SuspendBinding();
                    this.Owner.infoBindingSource.Clear();
                    this.Owner.infoBindingSource.Add(new InfoRow(WelmeBex.Resources.General.Strings.VehicleIdentificationNumberText, this.Calibrations.GetVin()));
                    foreach (Core.CalibrationIdentifier calibration in this.Calibrations.GetCalibrationIds())
                    {
                        string description;
                        if (string.IsNullOrEmpty(calibration.GetLabel()))
                        {
                            description = WelmeBex.Resources.General.Strings.CalibrationIDText;
                        }
                        else
                        {
                            description = string.Format(PayloadLoader.feo(), WelmeBex.Resources.General.Strings.CalibrationIDText, calibration.GetLabel());
                        }
                        this.Owner.infoBindingSource.Add(new InfoRow(description, calibration.GetValue()));
                    }
                    foreach (Core.CalibrationIdentifier verification in this.Calibrations.GetVerificationNumbers())
                    {
                        string description;
                        if (string.IsNullOrEmpty(verification.GetLabel()))
                        {
                            description = WelmeBex.Resources.General.Strings.CalibrationVerificationNumberText;
                        }
                        else
                        {
                            description = string.Format(PayloadLoader.feo(), WelmeBex.Resources.General.Strings.CalibrationVerificationNumberText, verification.GetLabel());
                        }
                        this.Owner.infoBindingSource.Add(new InfoRow(description, verification.GetValue()));
                    }
                    this.Owner.AdjustSplitter();
                }
                catch (Exception exception)
                {
                    this.Owner.DisplayError(exception);
                }
                finally
                {
                    this.Owner.infoBindingSource.ResumeBinding();
                }
            }
        }

        private sealed partial class CounterBinder
        {
            public CalibrationView Owner;
            public Core.PerformanceTrackingCounters Counters;

            /// <summary>
            /// Clears the counter rows and, when counters are present, adds one record per counter
            /// with its name, description and value. Null counters leave the grid empty. Binding is
            /// suspended during the rebuild and resumed in finally.
            /// </summary>
            internal void BindCounterRows()
            {
                try
                {
                    this.Owner.trackingBindingSource.SuspendBinding();
                    this.Owner.trackingBindingSource.Clear();
                    if (this.Counters != null)
                    {
                        foreach (Core.PerformanceTrackingCounter counter in this.Counters)
                        {
                            this.Owner.trackingBindingSource.Add(new TrackingRecord { TrackingCounter = counter.GetName(), Description = counter.GetDescription(), Value = counter.GetValue() });
                        }
                    }
                }
                catch (Exception exception)
                {
                    this.Owner.DisplayError(exception);
                }
                finally
                {
                    this.Owner.trackingBindingSource.ResumeBinding();
                }
            }
        }

        private sealed partial class RefreshStateUpdater
        {
            public CalibrationView Owner;
            public Core.DataChangedEventArgs ConnectionChange;

            /// <summary>
            /// Refresh is enabled only while connected, and open is enabled only while
            /// disconnected, so loading a file and reading live data are never both offered.
            /// </summary>
            internal void UpdateRefreshState()
            {
                this.Owner.refreshButton.Enabled = this.ConnectionChange.IsConnected;
                this.Owner.openButton.Enabled = !this.ConnectionChange.IsConnected;
            }
        }
    }
}
