namespace Dashboard
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using App;
    using App.Localization;
    using Panels;

    public partial class TroubleCodesControl
   {  
        private IContainer components;
        private ToolStripContainer toolStripContainer;
        private ToolStrip toolStrip;
        private ToolStripButton refreshButton;
        private ToolStripButton saveButton;
        private ToolStripButton clearCodesButton;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator1;
        private TableLayoutPanel codesLayout;
        private Label codesLabel;
        private CustomListView codesListView;
        private ImageList codeImages;
        private TroubleCodeDetailsView detailsView;
        private Label detailsLabel;
        private ToolStripButton openButton;
        private ToolStripButton exportButton;
        private Label additionalInfoLabel;
        private Splitter splitter;
        private TableLayoutPanel additionalInfoLayout;
        private CustomListView additionalInfoListView;
        private ColumnHeader descriptionColumn;
        private ColumnHeader valueColumn;
        private Panel codesPanel;
        private ToolStripSeparator separator3;
        private ToolStripLabel statusLabel;

        // -----------------------------------------------------------------------------------------------

        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolStripContainer = new ToolStripContainer();
            this.codesPanel = new Panel();
            this.codesLayout = new FlickerFreeTableLayoutPanel();
            this.detailsLabel = new Label();
            this.detailsView = new TroubleCodeDetailsView();
            this.codesLabel = new Label();
            this.codesListView = new CustomListView();
            this.codeImages = new ImageList(this.components);
            this.splitter = new Splitter();
            this.additionalInfoLayout = new FlickerFreeTableLayoutPanel();
            this.additionalInfoLabel = new Label();
            this.additionalInfoListView = new CustomListView();
            this.descriptionColumn = new ColumnHeader();
            this.valueColumn = new ColumnHeader();
            this.toolStrip = new ToolStrip();
            this.saveButton = new ToolStripButton();
            this.openButton = new ToolStripButton();
            this.exportButton = new ToolStripButton();
            this.separator1 = new ToolStripSeparator();
            this.refreshButton = new ToolStripButton();
            this.separator2 = new ToolStripSeparator();
            this.clearCodesButton = new ToolStripButton();
            this.separator3 = new ToolStripSeparator();
            this.statusLabel = new ToolStripLabel();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.codesPanel.SuspendLayout();
            this.codesLayout.SuspendLayout();
            this.additionalInfoLayout.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            // -------------------------------------------------------------------------------------------

            this.toolStripContainer.ContentPanel.Controls.Add(this.codesPanel);
            this.toolStripContainer.ContentPanel.Controls.Add(this.splitter);
            this.toolStripContainer.ContentPanel.Controls.Add(this.additionalInfoLayout);
            this.toolStripContainer.ContentPanel.Size = new Size(743, 340);
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.Location = new Point(0, 0);
            this.toolStripContainer.Name = PayloadLoader.dgb();
            this.toolStripContainer.Size = new Size(743, 379);
            this.toolStripContainer.TabIndex = 9;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);

            // -------------------------------------------------------------------------------------------

            this.codesPanel.Controls.Add(this.codesLayout);
            this.codesPanel.Dock = DockStyle.Fill;
            this.codesPanel.Location = new Point(0, 0);
            this.codesPanel.Margin = new Padding(0);
            this.codesPanel.Name = PayloadLoader.dwn();
            this.codesPanel.Size = new Size(743, 190);
            this.codesPanel.TabIndex = 11;

            // -------------------------------------------------------------------------------------------

            this.codesLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.codesLayout.ColumnCount = 2;
            this.codesLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 136));
            this.codesLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            this.codesLayout.Controls.Add(this.detailsLabel, 1, 0);
            this.codesLayout.Controls.Add(this.detailsView, 1, 1);
            this.codesLayout.Controls.Add(this.codesLabel, 0, 0);
            this.codesLayout.Controls.Add(this.codesListView, 0, 1);
            this.codesLayout.Dock = DockStyle.Fill;
            this.codesLayout.Location = new Point(0, 0);
            this.codesLayout.Name = PayloadLoader.dwo();
            this.codesLayout.Padding = new Padding(0, 3, 0, 0);
            this.codesLayout.RowCount = 2;
            this.codesLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 22));
            this.codesLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.codesLayout.Size = new Size(743, 190);
            this.codesLayout.TabIndex = 8;

            // -------------------------------------------------------------------------------------------

            this.detailsLabel.AutoSize = true;
            this.detailsLabel.Dock = DockStyle.Fill;
            this.detailsLabel.Font = new Font(PayloadLoader.ddb(), 9.75F);
            this.detailsLabel.ImeMode = ImeMode.NoControl;
            this.detailsLabel.Location = new Point(138, 4);
            this.detailsLabel.Margin = new Padding(0);
            this.detailsLabel.Name = PayloadLoader.dwp();
            this.detailsLabel.Size = new Size(604, 22);
            this.detailsLabel.TabIndex = 10;
            this.detailsLabel.Text = PayloadLoader.dwq();
            this.detailsLabel.TextAlign = ContentAlignment.MiddleCenter;

            // -------------------------------------------------------------------------------------------

            this.detailsView.BorderStyle = BorderStyle.FixedSingle;
            this.detailsView.Dock = DockStyle.Fill;
            this.detailsView.Location = new Point(138, 27);
            this.detailsView.Margin = new Padding(0);
            this.detailsView.Name = PayloadLoader.dwr();
            this.detailsView.Size = new Size(604, 162);
            this.detailsView.TabIndex = 9;

            // -------------------------------------------------------------------------------------------

            this.codesLabel.AutoSize = true;
            this.codesLabel.Dock = DockStyle.Fill;
            this.codesLabel.Font = new Font(PayloadLoader.ddb(), 9.75F);
            this.codesLabel.ImeMode = ImeMode.NoControl;
            this.codesLabel.Location = new Point(1, 4);
            this.codesLabel.Margin = new Padding(0);
            this.codesLabel.Name = PayloadLoader.dws();
            this.codesLabel.Size = new Size(136, 22);
            this.codesLabel.TabIndex = 8;
            this.codesLabel.Text = PayloadLoader.dwt();
            this.codesLabel.TextAlign = ContentAlignment.MiddleCenter;

            // -------------------------------------------------------------------------------------------

            this.codesListView.AutoArrange = false;
            this.codesListView.Dock = DockStyle.Fill;
            this.codesListView.Font = new Font(PayloadLoader.ddb(), 9.75F);
            this.codesListView.GridLines = true;
            this.codesListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.codesListView.HideSelection = false;
            this.codesListView.Location = new Point(1, 27);
            this.codesListView.Margin = new Padding(0);
            this.codesListView.MultiSelect = false;
            this.codesListView.Name = PayloadLoader.dwu();
            this.codesListView.Size = new Size(136, 162);
            this.codesListView.SmallImageList = this.codeImages;
            this.codesListView.TabIndex = 9;
            this.codesListView.UseCompatibleStateImageBehavior = false;
            this.codesListView.View = View.SmallIcon;
            this.codesListView.SelectedIndexChanged += new EventHandler(this.CodesListView_SelectedIndexChanged);

            // -------------------------------------------------------------------------------------------

            this.codeImages.ColorDepth = ColorDepth.Depth32Bit;
            this.codeImages.ImageSize = new Size(20, 20);
            this.codeImages.TransparentColor = Color.Transparent;

            // -------------------------------------------------------------------------------------------

            this.splitter.BackColor = SystemColors.Control;
            this.splitter.Dock = DockStyle.Bottom;
            this.splitter.Location = new Point(0, 190);
            this.splitter.Size = new Size(743, 10);
            this.splitter.TabIndex = 10;

            // -------------------------------------------------------------------------------------------

            this.additionalInfoLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.additionalInfoLayout.ColumnCount = 1;
            this.additionalInfoLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            this.additionalInfoLayout.Controls.Add(this.additionalInfoLabel, 0, 0);
            this.additionalInfoLayout.Controls.Add(this.additionalInfoListView, 0, 1);
            this.additionalInfoLayout.Dock = DockStyle.Bottom;
            this.additionalInfoLayout.Location = new Point(0, 200);
            this.additionalInfoLayout.Name = PayloadLoader.dwv();
            this.additionalInfoLayout.RowCount = 2;
            this.additionalInfoLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 22));
            this.additionalInfoLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.additionalInfoLayout.Size = new Size(743, 140);
            this.additionalInfoLayout.TabIndex = 9;

            // -------------------------------------------------------------------------------------------

            this.additionalInfoLayout.SetColumnSpan(this.additionalInfoLabel, 2);
            this.additionalInfoLabel.Dock = DockStyle.Fill;
            this.additionalInfoLabel.Font = new Font(PayloadLoader.ddb(), 9.75F);
            this.additionalInfoLabel.ImeMode = ImeMode.NoControl;
            this.additionalInfoLabel.Location = new Point(2, 2);
            this.additionalInfoLabel.Margin = new Padding(0);
            this.additionalInfoLabel.Name = PayloadLoader.dww();
            this.additionalInfoLabel.Size = new Size(739, 22);
            this.additionalInfoLabel.TabIndex = 11;
            this.additionalInfoLabel.Text = PayloadLoader.dwx();
            this.additionalInfoLabel.TextAlign = ContentAlignment.MiddleCenter;

            // -------------------------------------------------------------------------------------------

            this.additionalInfoListView.Columns.AddRange(new ColumnHeader[] {
            this.descriptionColumn,
            this.valueColumn});
            this.additionalInfoListView.Dock = DockStyle.Fill;
            this.additionalInfoListView.Location = new Point(2, 27);
            this.additionalInfoListView.Margin = new Padding(0, 1, 0, 0);
            this.additionalInfoListView.Name = PayloadLoader.dwy();
            this.additionalInfoListView.Size = new Size(739, 111);
            this.additionalInfoListView.TabIndex = 12;
            this.additionalInfoListView.UseCompatibleStateImageBehavior = false;
            this.additionalInfoListView.View = View.Details;

            // -------------------------------------------------------------------------------------------

            this.descriptionColumn.Text = PayloadLoader.dge();
            this.descriptionColumn.Width = 461;

            // -------------------------------------------------------------------------------------------

            this.valueColumn.Text = PayloadLoader.dgf();
            this.valueColumn.Width = 259;

            // -------------------------------------------------------------------------------------------

            this.toolStrip.Dock = DockStyle.None;
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.saveButton,
            this.openButton,
            this.exportButton,
            this.separator1,
            this.refreshButton,
            this.separator2,
            this.clearCodesButton,
            this.separator3,
            this.statusLabel});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = PayloadLoader.dgj();
            this.toolStrip.Size = new Size(743, 39);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;

            // -------------------------------------------------------------------------------------------

            this.saveButton.Enabled = false;
            this.saveButton.Image = Images.BitmapImage147;
            this.saveButton.ImageTransparentColor = Color.Magenta;
            this.saveButton.Name = PayloadLoader.dgk();
            this.saveButton.Size = new Size(67, 36);
            this.saveButton.Text = PayloadLoader.dgl();
            this.saveButton.Click += new EventHandler(this.SaveButton_Click);

            // -------------------------------------------------------------------------------------------

            this.openButton.Image = Images.BitmapImage108;
            this.openButton.ImageTransparentColor = Color.Magenta;
            this.openButton.Name = PayloadLoader.dgm();
            this.openButton.Size = new Size(72, 36);
            this.openButton.Text = PayloadLoader.dgn();
            this.openButton.Click += new EventHandler(this.OpenButton_Click);

            // -------------------------------------------------------------------------------------------

            this.exportButton.Enabled = false;
            this.exportButton.Image = Images.BitmapImage065;
            this.exportButton.ImageTransparentColor = Color.Magenta;
            this.exportButton.Name = PayloadLoader.dgo();
            this.exportButton.Size = new Size(76, 36);
            this.exportButton.Text = PayloadLoader.dgp();
            this.exportButton.Click += new EventHandler(this.ExportButton_Click);

            // -------------------------------------------------------------------------------------------

            this.separator1.Name = PayloadLoader.dgt();
            this.separator1.Size = new Size(6, 39);

            // -------------------------------------------------------------------------------------------

            this.refreshButton.Enabled = false;
            this.refreshButton.Image = Images.BitmapImage140;
            this.refreshButton.ImageTransparentColor = Color.Magenta;
            this.refreshButton.Name = PayloadLoader.dgr();
            this.refreshButton.Size = new Size(82, 36);
            this.refreshButton.Text = PayloadLoader.dgs();
            this.refreshButton.ToolTipText = PayloadLoader.dwz();
            this.refreshButton.Click += new EventHandler(this.RefreshButton_Click);

            // -------------------------------------------------------------------------------------------

            this.separator2.Name = PayloadLoader.dgq();
            this.separator2.Size = new Size(6, 39);

            // -------------------------------------------------------------------------------------------

            this.clearCodesButton.Enabled = false;
            this.clearCodesButton.Image = Images.BitmapImage015;
            this.clearCodesButton.ImageTransparentColor = Color.Magenta;
            this.clearCodesButton.Name = PayloadLoader.dxa();
            this.clearCodesButton.Size = new Size(149, 36);
            this.clearCodesButton.Text = PayloadLoader.dxb();
            this.clearCodesButton.Click += new EventHandler(this.ClearCodesButton_Click);

            // -------------------------------------------------------------------------------------------

            this.separator3.Name = PayloadLoader.die();
            this.separator3.Size = new Size(6, 39);

            // -------------------------------------------------------------------------------------------

            this.statusLabel.Font = new Font(PayloadLoader.dgu(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Name = PayloadLoader.dgy();
            this.statusLabel.Size = new Size(0, 36);

            // -------------------------------------------------------------------------------------------

            this.Controls.Add(this.toolStripContainer);
            this.Name = PayloadLoader.dxc();
            this.Size = new Size(743, 379);

            // -------------------------------------------------------------------------------------------

            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.codesPanel.ResumeLayout(false);
            this.codesLayout.ResumeLayout(false);
            this.codesLayout.PerformLayout();
            this.additionalInfoLayout.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
   }
}
