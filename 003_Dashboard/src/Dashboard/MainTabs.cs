using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Resources.General;

namespace Dashboard
{
    /// <summary>
    /// The settings page: a tab with the connection view and one with the adapter's identity
    /// (DeviceInfoPanel), bound to the program's context.
    /// </summary>
    public class MainTabs : UserControl, IPage, IConfigurable, WelmeBex.Resources.IApplyResources
    {
        private readonly IAppContext context;
        private readonly TabControl tabControl;
        private readonly TabPage connectionPage;
        private readonly ConnectionView connectionView;
        private readonly TabPage deviceInfoPage;
        private readonly DeviceInfoPanel deviceInfoPanel;
        private bool pageActive;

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
            Controls.Add(tabControl);
            ApplyResourceStrings();
            connectionView.BindContext(context);
            deviceInfoPanel.Initialize(context);
        }

        public void ApplyResourceStrings()
        {
            connectionPage.Text = Strings.ConnectionSettingsText;
            connectionView.ApplyResourceStrings();
            deviceInfoPage.Text = Strings.DeviceInformationText;
            deviceInfoPanel.ApplyResourceStrings();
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
