using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Resources.General;

namespace Dashboard
{
    /// <summary>
    /// The settings page: a tab with the connection view, bound to the program's context.
    /// </summary>
    public class MainTabs : UserControl, IPage, IConfigurable, WelmeBex.Resources.IApplyResources
    {
        private readonly IAppContext context;
        private readonly TabControl tabControl;
        private readonly TabPage connectionPage;
        private readonly ConnectionView connectionView;
        private bool pageActive;

        public MainTabs(IAppContext appContext)
        {
            context = appContext;
            tabControl = new TabControl() { Dock = DockStyle.Fill };
            connectionPage = new TabPage();
            connectionView = new ConnectionView() { Dock = DockStyle.Fill };
            connectionPage.Controls.Add(connectionView);
            tabControl.TabPages.Add(connectionPage);
            Controls.Add(tabControl);
            ApplyResourceStrings();
            connectionView.BindContext(context);
        }

        public void ApplyResourceStrings()
        {
            connectionPage.Text = Strings.ConnectionSettingsText;
            connectionView.ApplyResourceStrings();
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
