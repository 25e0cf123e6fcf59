/*
 * Hosts four monitoring views on a tab control and gives each the shared application context when
 * constructed. Only the view on the selected tab is flagged active, and only while the page itself
 * is active; both PageActive changes and tab changes recompute those flags. A tab change clears
 * the error banner, updates the flags and writes a status message built from the selected tab's
 * caption, sending any exception to the error banner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Interfaces;

using WelmeBex.Resources;

namespace Dashboard
{
    public class MonitorTabsPage
        : UserControl,
          IPage,
          IConfigurable,
          WelmeBex.Resources.IApplyResources,
          IResettable
    {
        private IAppContext appContext;

        private bool pageActive;

        private IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private MonitorView obdEditorHost1;
        private System.Windows.Forms.TabPage tabPage2;
        private OxygenSensorPanel oxygenSensorsEditorHost1;
        private ImageList imageList1;
        private System.Windows.Forms.TabPage tabPage3;
        private MonitoringPage onBoardMonitoringSensorsEditorHost1;
        private System.Windows.Forms.TabPage tabPage4;
        private CalibrationView vehicleInformationEditorHost1;

        /// <summary>
        /// Values follow the order in which InitializeComponent adds the pages, so SelectedIndex
        /// casts directly; None matches the -1 index the control reports when no tab is selected.
        /// </summary>
        private enum TabPage
        {
            MonitoringTests = 0,
            OxygenSensors = 1,
            OnBoardMonitoring = 2,
            VehicleInformation = 3,

            None = -1
        }

        public MonitorTabsPage(IAppContext OBDState)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the ones the
            // designer code assigns.
            ApplyResourceStrings();
            this.appContext = OBDState;

            obdEditorHost1.AttachSession(OBDState);
            oxygenSensorsEditorHost1.AttachSession(OBDState);
            onBoardMonitoringSensorsEditorHost1.BindSession(OBDState);
            vehicleInformationEditorHost1.Attach(OBDState);
        }

        public void ApplyResourceStrings()
        {
            tabPage1.Text = WelmeBex.Resources.General.Strings.MonitorTestsText;
            tabPage2.Text = WelmeBex.Resources.General.Strings.OxygenSensorsText;
            tabPage3.Text = WelmeBex.Resources.General.Strings.OnBoardMonitoringText;
            tabPage4.Text = WelmeBex.Resources.General.Strings.VehicleInformationText;
        }

        public void Configure(Skin skin)
        {
            ThemeManager.ApplyTheme(this, skin);
        }

        private void HandleError(Exception ex)
        {
            appContext.ErrorBanner.DisplayError(ex);
        }

        private void UpdateActiveViews()
        {
            // For example, with PageActive true and SelectedIndex 1 only the oxygen sensor panel
            // gets true; with PageActive false all four get false.
            this.obdEditorHost1.IsActive = this.PageActive && SelectedTabPage == MonitorTabsPage.TabPage.MonitoringTests;
            this.oxygenSensorsEditorHost1.IsActive = this.PageActive && SelectedTabPage == MonitorTabsPage.TabPage.OxygenSensors;
            this.onBoardMonitoringSensorsEditorHost1.IsMonitoringActive = this.PageActive && SelectedTabPage == MonitorTabsPage.TabPage.OnBoardMonitoring;
            this.vehicleInformationEditorHost1.IsActive = this.PageActive && SelectedTabPage == MonitorTabsPage.TabPage.VehicleInformation;
        }

        public void Reset()
        {
            appContext.Status.SetMessage(global::App.PayloadLoader.dja() + this.tabControl1.SelectedTab.Text);
        }

        private MonitorTabsPage.TabPage SelectedTabPage
        {
            get { return (MonitorTabsPage.TabPage)this.tabControl1.SelectedIndex; }
        }

        #region IPage Members

        public bool PageActive
        {
            get
            {
                return pageActive;
            }
            set
            {
                // The field is stored before UpdateActiveViews because that method reads
                // PageActive.
                pageActive = value;
                UpdateActiveViews();
            }
        }

        public void PageReactivated()
        {
        }

        #endregion

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so an error left from the previous tab is not still shown after
                // switching.
                appContext.ErrorBanner.ClearError();
                UpdateActiveViews();
                Reset();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image list keys come from the same calls as each page's ImageKey, which is how every tab
        /// finds its icon. The SelectedIndexChanged handler is attached only after SelectedIndex is
        /// set, so the initial selection cannot run it before the constructor assigns appContext.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MonitorTabsPage));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.obdEditorHost1 = new MonitorView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.oxygenSensorsEditorHost1 = new OxygenSensorPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.onBoardMonitoringSensorsEditorHost1 = new MonitoringPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.vehicleInformationEditorHost1 = new CalibrationView();
            this.imageList1 = new ImageList(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Appearance = TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font(global::App.PayloadLoader.ddb(), 9.75F);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.ItemSize = new Size(58, 38);
            this.tabControl1.Location = new Point(1, 2);
            this.tabControl1.Name = global::App.PayloadLoader.dfa();
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(680, 422);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.BackColor = SystemColors.MenuBar;
            this.tabPage1.Controls.Add(this.obdEditorHost1);
            this.tabPage1.Font = new Font(global::App.PayloadLoader.ddb(), 10.2F);
            this.tabPage1.ImageKey = global::App.PayloadLoader.dii();
            this.tabPage1.Location = new Point(4, 42);
            this.tabPage1.Margin = new Padding(2);
            this.tabPage1.Name = global::App.PayloadLoader.dij();
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(672, 376);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = global::App.PayloadLoader.dik();
            this.tabPage1.UseVisualStyleBackColor = true;
            this.obdEditorHost1.Dock = DockStyle.Fill;
            this.obdEditorHost1.Location = new Point(3, 3);
            this.obdEditorHost1.Margin = new Padding(4);
            this.obdEditorHost1.Name = global::App.PayloadLoader.dil();
            this.obdEditorHost1.IsActive = false;
            this.obdEditorHost1.Size = new Size(666, 370);
            this.obdEditorHost1.TabIndex = 0;
            this.tabPage2.Controls.Add(this.oxygenSensorsEditorHost1);
            this.tabPage2.ImageKey = global::App.PayloadLoader.dim();
            this.tabPage2.Location = new Point(4, 42);
            this.tabPage2.Name = global::App.PayloadLoader.din();
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(672, 376);
            this.tabPage2.TabIndex = 8;
            this.tabPage2.Text = global::App.PayloadLoader.dio();
            this.tabPage2.UseVisualStyleBackColor = true;
            this.oxygenSensorsEditorHost1.AutoScroll = true;
            this.oxygenSensorsEditorHost1.Dock = DockStyle.Fill;
            this.oxygenSensorsEditorHost1.Location = new Point(3, 3);
            this.oxygenSensorsEditorHost1.Margin = new Padding(2);
            this.oxygenSensorsEditorHost1.Name = global::App.PayloadLoader.dip();
            this.oxygenSensorsEditorHost1.IsActive = false;
            this.oxygenSensorsEditorHost1.Size = new Size(666, 370);
            this.oxygenSensorsEditorHost1.TabIndex = 0;
            this.tabPage3.Controls.Add(this.onBoardMonitoringSensorsEditorHost1);
            this.tabPage3.ImageKey = global::App.PayloadLoader.diq();
            this.tabPage3.Location = new Point(4, 42);
            this.tabPage3.Name = global::App.PayloadLoader.dir();
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(672, 376);
            this.tabPage3.TabIndex = 10;
            this.tabPage3.Text = global::App.PayloadLoader.dis();
            this.tabPage3.UseVisualStyleBackColor = true;
            this.onBoardMonitoringSensorsEditorHost1.Dock = DockStyle.Fill;
            this.onBoardMonitoringSensorsEditorHost1.Location = new Point(3, 3);
            this.onBoardMonitoringSensorsEditorHost1.Margin = new Padding(2);
            this.onBoardMonitoringSensorsEditorHost1.Name = global::App.PayloadLoader.dit();
            this.onBoardMonitoringSensorsEditorHost1.IsMonitoringActive = false;
            this.onBoardMonitoringSensorsEditorHost1.Size = new Size(666, 370);
            this.onBoardMonitoringSensorsEditorHost1.TabIndex = 0;
            this.tabPage4.Controls.Add(this.vehicleInformationEditorHost1);
            this.tabPage4.ImageKey = global::App.PayloadLoader.diu();
            this.tabPage4.Location = new Point(4, 42);
            this.tabPage4.Name = global::App.PayloadLoader.div();
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(672, 376);
            this.tabPage4.TabIndex = 11;
            this.tabPage4.Text = global::App.PayloadLoader.diw();
            this.tabPage4.UseVisualStyleBackColor = true;
            this.vehicleInformationEditorHost1.Dock = DockStyle.Fill;
            this.vehicleInformationEditorHost1.Location = new Point(3, 3);
            this.vehicleInformationEditorHost1.Margin = new Padding(3, 2, 3, 2);
            this.vehicleInformationEditorHost1.Name = global::App.PayloadLoader.dix();
            this.vehicleInformationEditorHost1.IsActive = false;
            this.vehicleInformationEditorHost1.Size = new Size(666, 370);
            this.vehicleInformationEditorHost1.TabIndex = 0;
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject(global::App.PayloadLoader.diy());
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, global::App.PayloadLoader.dii());
            this.imageList1.Images.SetKeyName(1, global::App.PayloadLoader.dim());
            this.imageList1.Images.SetKeyName(2, global::App.PayloadLoader.diq());
            this.imageList1.Images.SetKeyName(3, global::App.PayloadLoader.diu());
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Margin = new Padding(2);
            this.Name = global::App.PayloadLoader.diz();
            this.Padding = new Padding(1, 2, 0, 0);
            this.Size = new Size(681, 424);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
