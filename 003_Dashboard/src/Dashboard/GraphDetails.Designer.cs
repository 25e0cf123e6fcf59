namespace Dashboard { partial class ModuleConfigurationView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.containerMain = new System.Windows.Forms.ToolStripContainer();
            this.pidSelectionPanel = new global::Diagnostics.Monitor.PidSelectionPanel();
            this.tableLayoutPanelContent = new System.Windows.Forms.TableLayoutPanel();
            this.pidSelector = new global::PidSelection.PidSelectorDialog();
            this.tableLayoutPanelSeriesButtonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddSeries = new System.Windows.Forms.Button();
            this.buttonAddAll = new System.Windows.Forms.Button();
            this.buttonRemoveSeries = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.dataGridViewSeries = new System.Windows.Forms.DataGridView();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelModeTitle = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxMode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparatorType = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorFilter = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemFilterSupported = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumnModuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumnEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.containerMain.ContentPanel.SuspendLayout();
            this.containerMain.TopToolStripPanel.SuspendLayout();
            this.containerMain.SuspendLayout();
            this.tableLayoutPanelContent.SuspendLayout();
            this.tableLayoutPanelSeriesButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerMain
            // 
            // 
            // containerMain.ContentPanel
            // 
            this.containerMain.ContentPanel.Controls.Add(this.pidSelectionPanel);
            this.containerMain.ContentPanel.Controls.Add(this.tableLayoutPanelContent);
            this.containerMain.ContentPanel.Margin = new System.Windows.Forms.Padding(6);
            this.containerMain.ContentPanel.Size = new System.Drawing.Size(1808, 1051);
            this.containerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerMain.Location = new System.Drawing.Point(0, 0);
            this.containerMain.Margin = new System.Windows.Forms.Padding(6);
            this.containerMain.Name = "containerMain";
            this.containerMain.Size = new System.Drawing.Size(1808, 1091);
            this.containerMain.TabIndex = 0;
            // 
            // containerMain.TopToolStripPanel
            // 
            this.containerMain.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // pidSelectionPanel
            // 
            this.pidSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pidSelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.pidSelectionPanel.Margin = new System.Windows.Forms.Padding(12);
            this.pidSelectionPanel.Name = "graphPropertyDisplay";
            this.pidSelectionPanel.Padding = new System.Windows.Forms.Padding(4);
            this.pidSelectionPanel.Size = new System.Drawing.Size(1808, 1051);
            this.pidSelectionPanel.TabIndex = 2;
            this.pidSelectionPanel.Visible = false;
            // 
            // tableLayoutPanelContent
            // 
            this.tableLayoutPanelContent.ColumnCount = 1;
            this.tableLayoutPanelContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContent.Controls.Add(this.pidSelector, 0, 0);
            this.tableLayoutPanelContent.Controls.Add(this.tableLayoutPanelSeriesButtonPanel, 0, 1);
            this.tableLayoutPanelContent.Controls.Add(this.dataGridViewSeries, 0, 2);
            this.tableLayoutPanelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelContent.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelContent.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanelContent.Name = "tableLayoutPanelContent";
            this.tableLayoutPanelContent.RowCount = 3;
            this.tableLayoutPanelContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanelContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelContent.Size = new System.Drawing.Size(1808, 1051);
            this.tableLayoutPanelContent.TabIndex = 0;
            // 
            // pidSelector
            // 
            this.pidSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pidSelector.Location = new System.Drawing.Point(12, 12);
            this.pidSelector.Margin = new System.Windows.Forms.Padding(12);
            this.pidSelector.MultiSelect = false;
            this.pidSelector.Name = "seriesDetails";
            this.pidSelector.FilterEnabled = true;
            this.pidSelector.Size = new System.Drawing.Size(1784, 567);
            this.pidSelector.TabIndex = 3;
            // 
            // tableLayoutPanelSeriesButtonPanel
            // 
            this.tableLayoutPanelSeriesButtonPanel.ColumnCount = 9;
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelSeriesButtonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelSeriesButtonPanel.Controls.Add(this.buttonAddSeries, 1, 0);
            this.tableLayoutPanelSeriesButtonPanel.Controls.Add(this.buttonRemoveSeries, 3, 0);
            this.tableLayoutPanelSeriesButtonPanel.Controls.Add(this.buttonAddAll, 5, 0);
            this.tableLayoutPanelSeriesButtonPanel.Controls.Add(this.buttonRemoveAll, 7, 0);
            this.tableLayoutPanelSeriesButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSeriesButtonPanel.Location = new System.Drawing.Point(0, 591);
            this.tableLayoutPanelSeriesButtonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSeriesButtonPanel.Name = "tableLayoutPanelSeriesButtonPanel";
            this.tableLayoutPanelSeriesButtonPanel.RowCount = 1;
            this.tableLayoutPanelSeriesButtonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSeriesButtonPanel.Size = new System.Drawing.Size(1808, 65);
            this.tableLayoutPanelSeriesButtonPanel.TabIndex = 1;
            // 
            // buttonAddSeries
            // 
            this.buttonAddSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAddSeries.Image = global::App.Localization.Images.BitmapImage003;
            this.buttonAddSeries.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAddSeries.Location = new System.Drawing.Point(796, 2);
            this.buttonAddSeries.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAddSeries.Name = "buttonAddSeries";
            this.buttonAddSeries.Size = new System.Drawing.Size(96, 61);
            this.buttonAddSeries.TabIndex = 0;
            this.buttonAddSeries.UseVisualStyleBackColor = true;
            this.buttonAddSeries.Click += new System.EventHandler(this.OnAddSeries);
            // 
            // buttonAddAll
            // 
            this.buttonAddAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonAddAll.Image = global::App.Localization.Images.BitmapImage003;
            this.buttonAddAll.Text = global::App.PayloadLoader.AddAllButtonText();
            this.buttonAddAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAddAll.Location = new System.Drawing.Point(796, 2);
            this.buttonAddAll.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAddAll.Name = global::App.PayloadLoader.AddAllButtonName();
            this.buttonAddAll.Size = new System.Drawing.Size(160, 61);
            this.buttonAddAll.TabIndex = 0;
            this.buttonAddAll.UseVisualStyleBackColor = true;
            this.buttonAddAll.Click += new System.EventHandler(this.OnAddAllSeries);
            // 
            // buttonRemoveSeries
            // 
            this.buttonRemoveSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonRemoveSeries.Image = global::App.Localization.Images.BitmapImage044;
            this.buttonRemoveSeries.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRemoveSeries.Location = new System.Drawing.Point(916, 2);
            this.buttonRemoveSeries.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRemoveSeries.Name = "buttonRemoveSeries";
            this.buttonRemoveSeries.Size = new System.Drawing.Size(96, 61);
            this.buttonRemoveSeries.TabIndex = 1;
            this.buttonRemoveSeries.UseVisualStyleBackColor = true;
            this.buttonRemoveSeries.Click += new System.EventHandler(this.OnRemoveSelectedSeries);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonRemoveAll.Image = global::App.Localization.Images.BitmapImage044;
            this.buttonRemoveAll.Text = global::App.PayloadLoader.RemoveAllButtonText();
            this.buttonRemoveAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRemoveAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRemoveAll.Location = new System.Drawing.Point(916, 2);
            this.buttonRemoveAll.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRemoveAll.Name = "buttonRemoveSeries";
            this.buttonRemoveAll.Size = new System.Drawing.Size(200, 61);
            this.buttonRemoveAll.TabIndex = 1;
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.OnRemoveAllSeries);
            // 
            // dataGridViewSeries
            // 
            this.dataGridViewSeries.AllowUserToAddRows = false;
            this.dataGridViewSeries.AllowUserToDeleteRows = false;
            this.dataGridViewSeries.AllowUserToResizeRows = false;
            this.dataGridViewSeries.AutoGenerateColumns = false;
            this.dataGridViewSeries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewSeries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSeries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumnModuleName,
            this.dataGridViewTextBoxColumnItemName,
            this.dataGridViewCheckBoxColumnEnabled});
            this.dataGridViewSeries.DataSource = this.bindingSource;
            this.dataGridViewSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSeries.Location = new System.Drawing.Point(6, 662);
            this.dataGridViewSeries.Margin = new System.Windows.Forms.Padding(6);
            this.dataGridViewSeries.Name = "dataGridViewSeries";
            this.dataGridViewSeries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSeries.Size = new System.Drawing.Size(1796, 383);
            this.dataGridViewSeries.TabIndex = 2;
            this.dataGridViewSeries.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataGridViewSeriesDataError);
            this.dataGridViewSeries.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Dashboard.DashboardItemEntry);
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(16, 16);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelModeTitle,
            this.toolStripComboBoxMode,
            this.toolStripSeparatorType,
            this.toolStripButtonImport,
            this.toolStripButtonExport,
            this.toolStripSeparatorFilter,
            this.toolStripDropDownButtonFilter});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1808, 40);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // toolStripLabelModeTitle
            // 
            this.toolStripLabelModeTitle.Name = "toolStripLabelModeTitle";
            this.toolStripLabelModeTitle.Size = new System.Drawing.Size(232, 37);
            this.toolStripLabelModeTitle.Text = "Configuration Mode";
            // 
            // toolStripComboBoxMode
            // 
            this.toolStripComboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxMode.Name = "toolStripComboBoxMode";
            this.toolStripComboBoxMode.Size = new System.Drawing.Size(121, 40);
            this.toolStripComboBoxMode.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
            // 
            // toolStripSeparatorType
            // 
            this.toolStripSeparatorType.Name = "toolStripSeparatorType";
            this.toolStripSeparatorType.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.Image = global::App.Localization.Images.BitmapImage078;
            this.toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Size = new System.Drawing.Size(122, 37);
            this.toolStripButtonImport.Text = "Import";
            this.toolStripButtonImport.Click += new System.EventHandler(this.OnImport);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = global::App.Localization.Images.BitmapImage064;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(118, 37);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.Click += new System.EventHandler(this.OnExport);
            // 
            // toolStripSeparatorFilter
            // 
            this.toolStripSeparatorFilter.Name = "toolStripSeparatorFilter";
            this.toolStripSeparatorFilter.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripDropDownButtonFilter
            // 
            this.toolStripDropDownButtonFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFilterSupported});
            this.toolStripDropDownButtonFilter.Enabled = false;
            this.toolStripDropDownButtonFilter.Image = global::App.Localization.Images.BitmapImage069;
            this.toolStripDropDownButtonFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonFilter.Name = "toolStripDropDownButtonFilter";
            this.toolStripDropDownButtonFilter.Size = new System.Drawing.Size(122, 37);
            this.toolStripDropDownButtonFilter.Text = "Filter";
            // 
            // toolStripMenuItemFilterSupported
            // 
            this.toolStripMenuItemFilterSupported.Checked = true;
            this.toolStripMenuItemFilterSupported.CheckOnClick = true;
            this.toolStripMenuItemFilterSupported.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemFilterSupported.Name = "toolStripMenuItemFilterSupported";
            this.toolStripMenuItemFilterSupported.Size = new System.Drawing.Size(337, 38);
            this.toolStripMenuItemFilterSupported.Text = "Suppoted PIDs Only";
            this.toolStripMenuItemFilterSupported.CheckedChanged += new System.EventHandler(this.OnFilterSupportedOnlyCheckChanged);
            // 
            // dataGridViewTextBoxColumnModuleName
            // 
            this.dataGridViewTextBoxColumnModuleName.DataPropertyName = "ModuleName";
            this.dataGridViewTextBoxColumnModuleName.FillWeight = 65F;
            this.dataGridViewTextBoxColumnModuleName.HeaderText = "ModuleName";
            this.dataGridViewTextBoxColumnModuleName.Name = "dataGridViewTextBoxColumnModuleName";
            this.dataGridViewTextBoxColumnModuleName.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumnItemName
            // 
            this.dataGridViewTextBoxColumnItemName.DataPropertyName = "ItemName";
            this.dataGridViewTextBoxColumnItemName.FillWeight = 200F;
            this.dataGridViewTextBoxColumnItemName.HeaderText = "ItemName";
            this.dataGridViewTextBoxColumnItemName.Name = "dataGridViewTextBoxColumnItemName";
            this.dataGridViewTextBoxColumnItemName.ReadOnly = true;
            this.dataGridViewTextBoxColumnItemName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewCheckBoxColumnEnabled
            // 
            this.dataGridViewCheckBoxColumnEnabled.DataPropertyName = "Enabled";
            this.dataGridViewCheckBoxColumnEnabled.FillWeight = 40F;
            this.dataGridViewCheckBoxColumnEnabled.HeaderText = "Enabled";
            this.dataGridViewCheckBoxColumnEnabled.Name = "dataGridViewCheckBoxColumnEnabled";
            // 
            // GraphDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.containerMain);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "GraphDetails";
            this.Size = new System.Drawing.Size(1808, 1091);
            this.containerMain.ContentPanel.ResumeLayout(false);
            this.containerMain.TopToolStripPanel.ResumeLayout(false);
            this.containerMain.TopToolStripPanel.PerformLayout();
            this.containerMain.ResumeLayout(false);
            this.containerMain.PerformLayout();
            this.tableLayoutPanelContent.ResumeLayout(false);
            this.tableLayoutPanelSeriesButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ToolStripContainer containerMain;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSeriesButtonPanel;
        private System.Windows.Forms.Button buttonAddSeries;
        private System.Windows.Forms.Button buttonAddAll;
        private System.Windows.Forms.Button buttonRemoveSeries;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.DataGridView dataGridViewSeries;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStripButton toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorType;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonFilter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFilterSupported;
        private global::PidSelection.PidSelectorDialog pidSelector;
        private global::Diagnostics.Monitor.PidSelectionPanel pidSelectionPanel;
        private System.Windows.Forms.ToolStripLabel toolStripLabelModeTitle;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnModuleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnItemName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumnEnabled;
        
} }
