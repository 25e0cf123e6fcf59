using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Localization;
using Core;
using Dispatch;
using Forms2;
using HostEvents;

namespace Dashboard
{
    public class CalibrationTableEditor : UserControl,
        WelmeBex.IHasDisplayOptions, WelmeBex.IValidateClose, WelmeBex.Resources.IApplyResources
    {
        private static readonly string FileFormatVersion;
        private static readonly string FileExtension;
        private static readonly string FileFilter;

        private IAppContext context;

        public CalibrationTableEditor()
        {
            InitializeComponent();
            ApplyResourceStrings();
            this.dataGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataGridView_DataBindingComplete);
        }

        private string CalibrationDirectory
        {
            get
            {
                string path = System.IO.Path.Combine(this.context.ThemeName, PayloadLoader.CalibrationFolderName());

                {
                    System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(path);

                    if (!directory.Exists) directory.Create();
                }

                return path;
            }
        }
        private string SettingsFilePath
        {
            get
            {
                string folder = System.IO.Path.Combine(this.context.ProductName, PayloadLoader.SettingsFolderName());
                DirectoryHelper.EnsureDirectoryExists(folder);

                return System.IO.Path.Combine(folder, PayloadLoader.SettingsFileName());
            }
        }
        private CalibrationTable Table
        {
            get
            {
                return this.context.Obd.GetCalibration().GetTable();
            }

            set
            {
                this.context.Obd.GetCalibration().SetTable(value);

                this.UpdateActiveFileText();

                this.bindingSource.SuspendBinding();

                try
                {
                    this.bindingSource.Clear();

                    foreach (CalibrationRow row in this.context.Obd.GetCalibration().GetTable().GetRows())
                        this.bindingSource.Add(row);
                }

                finally
                {
                    this.bindingSource.ResumeBinding();
                }

                this.QueueSaveSettings();
            }
        }

        private bool CalibrationEnabled
        {
            get
            {
                return this.context.Obd.GetCalibration().IsEnabled();
            }

            set
            {
                if (this.context.Obd.GetCalibration().IsEnabled() != value)
                {
                    this.context.Obd.GetCalibration().SetEnabled(value);
                    this.enabledMenuItem.Checked = this.context.Obd.GetCalibration().IsEnabled();
                    this.QueueSaveSettings();
                }
            }
        }

        public void AttachHost(IAppContext host)
        {
            this.context = host;

            {
                try { this.LoadSettings(); }
                catch { }
            }

            this.enabledMenuItem.Checked = this.CalibrationEnabled;
        }
        #region IApplyResources Members

        public void ApplyResourceStrings()
        {
            this.descriptionColumn.HeaderText = WelmeBex.Resources.General.Strings.DescriptionText;
            this.scaleFactorColumn.HeaderText = WelmeBex.Resources.General.Strings.ScaleFactorText;
            this.offsetColumn.HeaderText = WelmeBex.Resources.General.Strings.OffsetText;
            this.activeFileLabel.Text = WelmeBex.Resources.General.Strings.ActiveFileText;
            this.newButton.Text = WelmeBex.Resources.General.Strings.NewText;
            this.saveButton.Text = WelmeBex.Resources.General.Strings.SaveText;
            this.openButton.Text = WelmeBex.Resources.General.Strings.OpenText;
            this.addButton.Text = WelmeBex.Resources.General.Strings.AddText;
            this.deleteButton.Text = WelmeBex.Resources.General.Strings.DeleteText;
            this.enabledMenuItem.Text = WelmeBex.Resources.General.Strings.CalibrationEnabledText;
            this.settingsDropDown.Text = WelmeBex.Resources.General.Strings.SettingsText;
        }
        #endregion

        private void ShowError(Exception error)
        {
            MessageBox.Show(this, error.Message, WelmeBex.Resources.General.Strings.ErrorCaption, System.Windows.Forms.MessageBoxButtons.OK);
        }

        private void SaveTable(string path, CalibrationTable table)
        {
            if (table != null)
                table.SaveAs(path);
        }

        private void UpdateActiveFileText()
        {
            CalibrationTable table = this.context.Obd.GetCalibration().GetTable();

            if (table != null)
            {
                this.activeFileTextBox.Text = table.GetFileName();

                if (table.IsModified())
                    this.activeFileTextBox.Text += PayloadLoader.ModifiedMarker();
            }
        }

        private bool SaveTableAs(CalibrationTable table)
        {
            if (table != null)
            {
                using (SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog())
                {
                    dlg.InitialDirectory = System.IO.File.Exists(table.GetFileName()) ? System.IO.Path.GetDirectoryName(table.GetFileName()) : this.CalibrationDirectory;
                    dlg.FileName = System.IO.Path.GetFileName(table.GetFileName());
                    dlg.DefaultExt = FileExtension;
                    dlg.Filter = FileFilter;

                    DialogResult result = dlg.ShowDialog(this);

                    if (result == DialogResult.OK) SaveTable(dlg.FileName, table);
                    else if (result == DialogResult.Cancel) return false;
                }
            }

            return true;
        }

        private bool ConfirmSaveChanges()
        {
            CalibrationTable table = this.Table;

            if (table != null && table.IsModified())
            {
                DialogResult answer = MessageBox.Show(this, WelmeBex.Resources.General.Strings.SaveCalibrationTableText, WelmeBex.Resources.General.Strings.SaveFileCaption, MessageBoxButtons.YesNoCancel);

                if (answer == DialogResult.Cancel)
                    return false;

                if (answer == DialogResult.Yes)
                    return this.SaveTableAs(table);
            }

            return true;
        }

        private bool isLoading = false;

        private void LoadSettings()
        {
            this.isLoading = true;

            try
            {
                if (System.IO.File.Exists(this.SettingsFilePath))
                {
                    using (System.IO.FileStream stream = new System.IO.FileStream(this.SettingsFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        System.Xml.XmlDocument document = new System.Xml.XmlDocument();

                        document.Load(stream);

                        System.Xml.XmlNode settingsNode = Support.XmlNodeLocator.FindNode(PayloadLoader.SettingsText(), document.ChildNodes);

                        if (settingsNode != null)
                        {
                            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(settingsNode.Attributes[PayloadLoader.CultureAttribute()].Value);
                            string fileName = settingsNode[PayloadLoader.FileElement()].InnerText;

                            this.CalibrationEnabled = bool.Parse(settingsNode[PayloadLoader.EnabledElement()].InnerText);

                            if (System.IO.File.Exists(fileName))
                                this.Table = CalibrationTable.Load(fileName);
                        }
                    }
                }
            }

            finally
            {
                this.isLoading = false;
            }
        }

        private void QueueSaveSettings()
        {
            if (!this.isLoading)
                UiDispatcher.RunInBackground(new MethodInvoker(this.SaveSettings));
        }

        #region Controls

        private IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private DataGridView dataGridView;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripButton newButton;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripDropDownButton settingsDropDown;
        private System.Windows.Forms.ToolStripMenuItem enabledMenuItem;
        private TableLayoutPanel mainLayout;
        private TableLayoutPanel fileLayout;
        private Label activeFileLabel;
        private TextBox activeFileTextBox;
        private DataGridViewTextBoxColumn descriptionColumn;
        private DataGridViewTextBoxColumn scaleFactorColumn;
        private DataGridViewTextBoxColumn offsetColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Icon Icon
        {
            get { return null; }
        }

        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.SensorCalibrationText; }
        }

        public bool ValidateCloseOnCancel()
        {
            return true;
        }

        public bool ValidateCloseOnOK()
        {
            CalibrationTable table = this.Table;
            DialogResult answer;

            if (table != null && table.IsModified())
            {
                answer = MessageBox.Show(this, WelmeBex.Resources.General.Strings.SaveModifiedCalibrationFileText, WelmeBex.Resources.General.Strings.SaveFileCaption, MessageBoxButtons.YesNoCancel);

                if (answer == DialogResult.Cancel) return false;
                if (answer == DialogResult.No) return true;

                if (answer == DialogResult.Yes)
                {
                    if (System.IO.File.Exists(table.GetFileName()))
                        this.SaveTable(table.GetFileName(), table);
                    else if (!this.SaveTableAs(table))
                        return false;

                    this.UpdateActiveFileText();

                    return true;
                }
            }

            return true;
        }

        #endregion

        #region Component Designer generated code

        static CalibrationTableEditor()
        {
            CalibrationTableEditor.FileFormatVersion = PayloadLoader.FileFormatVersion();
            CalibrationTableEditor.FileExtension = PayloadLoader.CalibrationFileExtension();
            CalibrationTableEditor.FileFilter = string.Format(PayloadLoader.CalibrationFileFilterFormat(), CalibrationTableEditor.FileExtension);
        }

        private void SaveSettings()
        {
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(this.SettingsFilePath, System.IO.FileMode.Create))
                {
                    System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8);

                    writer.Formatting = System.Xml.Formatting.Indented;
                    writer.Indentation = 2;
                    writer.Namespaces = false;
                    writer.WriteStartDocument();

                    System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;

                    writer.WriteStartElement(PayloadLoader.SettingsText());
                    writer.WriteAttributeString(PayloadLoader.CultureAttribute(), culture.Name);

                    writer.WriteAttributeString(PayloadLoader.VersionAttribute(), CalibrationTableEditor.FileFormatVersion);
                    CalibrationTable table = this.context.Obd.GetCalibration().GetTable();
                    writer.WriteStartElement(PayloadLoader.FileElement());

                    if (table != null && !string.IsNullOrEmpty(table.GetFileName()))
                        writer.WriteString(table.GetFileName());

                    writer.WriteEndElement();

                    writer.WriteStartElement(PayloadLoader.EnabledElement());
                    writer.WriteString(this.CalibrationEnabled.ToString(culture));
                    writer.WriteEndElement();

                    writer.WriteEndElement();

                    writer.Close();
                }
            }

            catch { }
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ConfirmSaveChanges())
                    this.Table = new CalibrationTable(System.IO.Path.Combine(this.CalibrationDirectory, PayloadLoader.DefaultCalibrationFileName()));
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveTableAs(this.Table);
                this.UpdateActiveFileText();
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void OpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ConfirmSaveChanges())
                {
                    using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
                    {
                        dlg.InitialDirectory = this.CalibrationDirectory;
                        dlg.DefaultExt = CalibrationTableEditor.FileExtension;
                        dlg.Filter = CalibrationTableEditor.FileFilter;

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                            this.Table = CalibrationTable.Load(dlg.FileName);
                    }
                }
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (DialogHost dialog = new DialogHost())
                {
                    PidSelectorControl selector = new PidSelectorControl();

                    selector.Load(this.context, false);
                    dialog.SetContent(selector);

                    if (dialog.ShowDialog(this) == DialogResult.OK && selector.SelectedItem != null)
                    {
                        CalibrationTable table = this.context.Obd.GetCalibration().GetTable();

                        if (table == null)
                            table = new CalibrationTable(System.IO.Path.Combine(this.CalibrationDirectory, PayloadLoader.DefaultCalibrationFileName()));

                        table.Add(selector.SelectedItem.GetPid(), 1D, 0D);
                        this.Table = table;
                    }
                }
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridView.SelectedRows.Count > 0)
                {
                    this.bindingSource.SuspendBinding();

                    try
                    {
                        CalibrationTable table = this.Table;

                        System.Collections.Generic.List<CalibrationRow> rows = new System.Collections.Generic.List<CalibrationRow>();

                        foreach (DataGridViewRow gridRow in this.dataGridView.SelectedRows)
                            rows.Add((CalibrationRow)this.bindingSource[gridRow.Index]);

                        foreach (CalibrationRow row in rows)
                        {
                            if (table != null)
                                table.Remove(row.GetPid());

                            this.bindingSource.Remove(row);
                        }
                    }

                    finally
                    {
                        this.bindingSource.ResumeBinding();
                    }

                    this.QueueSaveSettings();
                    this.UpdateActiveFileText();
                }
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void EnabledMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.CalibrationEnabled = this.enabledMenuItem.Checked;
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.deleteButton.Enabled = this.dataGridView.SelectedRows.Count > 0;
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void DataGridView_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                CalibrationTable table = this.Table;

                if (table != null && table.IsModified())
                    this.UpdateActiveFileText();
            }

            catch (Exception error)
            {
                this.ShowError(error);
            }
        }

        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            this.ShowError(e.Exception);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle descriptionStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle scaleFactorStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle offsetStyle = new DataGridViewCellStyle();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationTableEditor));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scaleFactorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.offsetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fileLayout = new System.Windows.Forms.TableLayoutPanel();
            this.activeFileLabel = new System.Windows.Forms.Label();
            this.activeFileTextBox = new System.Windows.Forms.TextBox();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.enabledMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.mainLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.fileLayout.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            this.toolStripContainer.ContentPanel.Controls.Add(this.mainLayout);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(597, 195);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = PayloadLoader.ToolStripContainerName();
            this.toolStripContainer.Size = new System.Drawing.Size(597, 220);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);

            this.mainLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.mainLayout.ColumnCount = 1;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Controls.Add(this.dataGridView, 0, 1);
            this.mainLayout.Controls.Add(this.fileLayout, 0, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Name = PayloadLoader.MainLayoutName();
            this.mainLayout.RowCount = 2;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Size = new System.Drawing.Size(597, 195);
            this.mainLayout.TabIndex = 2;

            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font(PayloadLoader.HeaderFontName(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView.ColumnHeadersHeight = 21;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] 
			{
				this.descriptionColumn,
				this.scaleFactorColumn,
				this.offsetColumn
			});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(1, 32);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.Name = PayloadLoader.DataGridViewName();
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(595, 162);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);

            this.descriptionColumn.DataPropertyName = PayloadLoader.DescriptionText();
            descriptionStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.descriptionColumn.DefaultCellStyle = descriptionStyle;
            this.descriptionColumn.HeaderText = PayloadLoader.DescriptionText();
            this.descriptionColumn.Name = PayloadLoader.DescriptionColumnName();
            this.descriptionColumn.ReadOnly = true;

            this.scaleFactorColumn.DataPropertyName = PayloadLoader.ScaleFactorProperty();
            scaleFactorStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.scaleFactorColumn.DefaultCellStyle = scaleFactorStyle;
            this.scaleFactorColumn.FillWeight = 50F;
            this.scaleFactorColumn.HeaderText = PayloadLoader.ScaleFactorHeader();
            this.scaleFactorColumn.Name = PayloadLoader.ScaleFactorColumnName();

            this.offsetColumn.DataPropertyName = PayloadLoader.OffsetText();
            offsetStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.offsetColumn.DefaultCellStyle = offsetStyle;
            this.offsetColumn.FillWeight = 50F;
            this.offsetColumn.HeaderText = PayloadLoader.OffsetText();
            this.offsetColumn.Name = PayloadLoader.OffsetText();

            this.bindingSource.DataSource = typeof(CalibrationRow);

            this.fileLayout.ColumnCount = 2;
            this.fileLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fileLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fileLayout.Controls.Add(this.activeFileLabel, 0, 0);
            this.fileLayout.Controls.Add(this.activeFileTextBox, 1, 0);
            this.fileLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileLayout.Location = new System.Drawing.Point(4, 4);
            this.fileLayout.Name = PayloadLoader.FileLayoutName();
            this.fileLayout.RowCount = 1;
            this.fileLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fileLayout.Size = new System.Drawing.Size(589, 24);
            this.fileLayout.TabIndex = 2;

            this.activeFileLabel.AutoSize = true;
            this.activeFileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activeFileLabel.Location = new System.Drawing.Point(3, 0);
            this.activeFileLabel.Name = PayloadLoader.ActiveFileLabelName();
            this.activeFileLabel.Size = new System.Drawing.Size(56, 24);
            this.activeFileLabel.TabIndex = 0;
            this.activeFileLabel.Text = PayloadLoader.ActiveFileLabelText();
            this.activeFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.activeFileTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activeFileTextBox.Location = new System.Drawing.Point(65, 3);
            this.activeFileTextBox.Name = PayloadLoader.ActiveFileTextBoxName();
            this.activeFileTextBox.ReadOnly = true;
            this.activeFileTextBox.Size = new System.Drawing.Size(521, 20);
            this.activeFileTextBox.TabIndex = 1;

            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
			{
				this.newButton,
				this.saveButton,
				this.openButton,
				this.separator1,
				this.addButton,
				this.deleteButton,
				this.separator2,
				this.settingsDropDown
			});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = PayloadLoader.ToolStripName();
            this.toolStrip.Size = new System.Drawing.Size(597, 25);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;

            this.newButton.Image = Images.BitmapImage098;
            this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newButton.Name = PayloadLoader.NewButtonName();
            this.newButton.Size = new System.Drawing.Size(51, 22);
            this.newButton.Text = PayloadLoader.NewButtonText();
            this.newButton.Click += new System.EventHandler(this.NewButton_Click);

            this.saveButton.Image = Images.BitmapImage145;
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = PayloadLoader.SaveButtonName();
            this.saveButton.Size = new System.Drawing.Size(51, 22);
            this.saveButton.Text = PayloadLoader.SaveButtonText();
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);

            this.openButton.Image = Images.BitmapImage107;
            this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openButton.Name = PayloadLoader.OpenButtonName();
            this.openButton.Size = new System.Drawing.Size(56, 22);
            this.openButton.Text = PayloadLoader.OpenButtonText();
            this.openButton.Click += new System.EventHandler(this.OpenButton_Click);

            this.separator1.Name = PayloadLoader.Separator1Name();
            this.separator1.Size = new System.Drawing.Size(6, 25);

            this.addButton.Image = Images.BitmapImage003;
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = PayloadLoader.AddButtonName();
            this.addButton.Size = new System.Drawing.Size(49, 22);
            this.addButton.Text = PayloadLoader.AddButtonText();
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);

            this.deleteButton.Enabled = false;
            this.deleteButton.Image = Images.BitmapImage044;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = PayloadLoader.DeleteButtonName();
            this.deleteButton.Size = new System.Drawing.Size(60, 22);
            this.deleteButton.Text = PayloadLoader.DeleteButtonText();
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);

            this.separator2.Name = PayloadLoader.Separator2Name();
            this.separator2.Size = new System.Drawing.Size(6, 25);

            this.settingsDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.settingsDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] 
			{
				this.enabledMenuItem
			});
            this.settingsDropDown.Image = ((System.Drawing.Image)(resources.GetObject(PayloadLoader.SettingsDropDownImageKey())));
            this.settingsDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsDropDown.Name = PayloadLoader.SettingsDropDownName();
            this.settingsDropDown.Size = new System.Drawing.Size(62, 22);
            this.settingsDropDown.Text = PayloadLoader.SettingsText();

            this.enabledMenuItem.Checked = true;
            this.enabledMenuItem.CheckOnClick = true;
            this.enabledMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enabledMenuItem.Name = PayloadLoader.EnabledMenuItemName();
            this.enabledMenuItem.Size = new System.Drawing.Size(177, 22);
            this.enabledMenuItem.Text = PayloadLoader.EnabledMenuItemText();
            this.enabledMenuItem.Click += new System.EventHandler(this.EnabledMenuItem_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Name = PayloadLoader.ControlName();
            this.Size = new System.Drawing.Size(597, 220);

            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.mainLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.fileLayout.ResumeLayout(false);
            this.fileLayout.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
