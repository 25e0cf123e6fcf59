using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Resources.General;

namespace Dashboard
{
    /// <summary>
    /// The settings page: a tab with the connection view, one with the adapter's identity
    /// (DeviceInfoPanel), the PID monitor's polling settings, the PIDs' update rates and the
    /// About page, bound to the program's context.
    /// </summary>
    public class MainTabs : UserControl, IPage, IConfigurable, WelmeBex.Resources.IApplyResources
    {
        private readonly IAppContext context;
        private readonly TabControl tabControl;
        private readonly TabPage connectionPage;
        private readonly ConnectionView connectionView;
        private readonly TabPage deviceInfoPage;
        private readonly DeviceInfoPanel deviceInfoPanel;
        private readonly TabPage pollingPage;
        private readonly PollingOptions.PollingSettingsPanel pollingPanel;
        private readonly TabPage ratesPage;
        private readonly ProcessListControl ratesControl;
        private readonly TabPage aboutTabPage;
        private readonly AboutPage aboutPage;
        private bool pageActive;
        private bool ratesBound;

        public MainTabs(IAppContext appContext)
        {
            context = appContext;
            tabControl = new TabControl() { Dock = DockStyle.Fill };
            connectionPage = new TabPage();
            connectionView = new ConnectionView() { Dock = DockStyle.Fill };
            connectionPage.Controls.Add(connectionView);
            tabControl.TabPages.Add(connectionPage);
            deviceInfoPage = new TabPage();
            deviceInfoPanel = new DeviceInfoPanel() { Dock = DockStyle.Fill };
            deviceInfoPage.Controls.Add(deviceInfoPanel);
            tabControl.TabPages.Add(deviceInfoPage);
            pollingPage = new TabPage();
            pollingPanel = new PollingOptions.PollingSettingsPanel() { Dock = DockStyle.Fill };
            pollingPage.Controls.Add(pollingPanel);
            tabControl.TabPages.Add(pollingPage);
            ratesPage = new TabPage();
            ratesControl = new ProcessListControl() { Dock = DockStyle.Fill };
            ratesPage.Controls.Add(ratesControl);
            tabControl.TabPages.Add(ratesPage);
            aboutTabPage = new TabPage();
            aboutPage = new AboutPage() { Dock = DockStyle.Fill };
            aboutTabPage.Controls.Add(aboutPage);
            tabControl.TabPages.Add(aboutTabPage);
            Controls.Add(tabControl);
            ApplyResourceStrings();
            connectionView.BindContext(context);
            deviceInfoPanel.Initialize(context);
            pollingPanel.BindSession(context);
            aboutPage.ShowCredits(context);
            tabControl.SelectedIndexChanged += OnTabSelected;
        }

        /// <summary>
        /// The update rates list the PIDs the program knows when their tab is first opened, as
        /// ProcessListControl reads them once, when bound.
        /// </summary>
        private void OnTabSelected(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == ratesPage && !ratesBound)
            {
                ratesBound = true;
                ratesControl.BindHost(context);
            }
        }

        public void ApplyResourceStrings()
        {
            connectionPage.Text = Strings.ConnectionSettingsText;
            connectionView.ApplyResourceStrings();
            deviceInfoPage.Text = Strings.DeviceInformationText;
            deviceInfoPanel.ApplyResourceStrings();
            pollingPage.Text = Strings.PidMonitorText;
            pollingPanel.ApplyResourceStrings();
            ratesPage.Text = Strings.PidSetupText;
            ratesControl.ApplyResourceStrings();
            aboutTabPage.Text = Strings.AboutText;
            aboutPage.ApplyResourceStrings();
        }

        public void Configure(Skin skin)
        {
            ThemeManager.ApplyTheme(this, skin);
        }

        public bool PageActive
        {
            get { return pageActive; }
            set { pageActive = value; }
        }

        public void PageReactivated()
        {
        }
    }
}
