using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using PidSelection;
using WelmeBex.Resources.General;

namespace Dashboard
{
    /// <summary>
    /// The logs page: tabs with the data logger, the graphs, the fuel report and the charts (graphs
    /// with cursors, zoom and pan, collected once or continuously, kept in files), each bound to
    /// the program's context.
    /// </summary>
    public class DataTabsControl : UserControl, IPage, IConfigurable, WelmeBex.Resources.IApplyResources
    {
        private readonly IAppContext context;
        private readonly TabControl tabControl;
        private readonly TabPage loggerPage;
        private readonly TabPage graphPage;
        private readonly TabPage fuelPage;
        private readonly TabPage chartPage;
        private readonly DataLoggerView dataLogger;
        private readonly PlotPanel plots;
        private readonly FuelReportControl fuelReport;
        private readonly ChartControl charts;
        private bool pageActive;

        public DataTabsControl(IAppContext appContext)
        {
            context = appContext;
            tabControl = new TabControl() { Dock = DockStyle.Fill };
            loggerPage = new TabPage();
            graphPage = new TabPage();
            fuelPage = new TabPage();
            chartPage = new TabPage();
            dataLogger = new DataLoggerView() { Dock = DockStyle.Fill };
            plots = new PlotPanel() { Dock = DockStyle.Fill };
            fuelReport = new FuelReportControl() { Dock = DockStyle.Fill };
            charts = new ChartControl() { Dock = DockStyle.Fill };
            loggerPage.Controls.Add(dataLogger);
            graphPage.Controls.Add(plots);
            fuelPage.Controls.Add(fuelReport);
            chartPage.Controls.Add(charts);
            tabControl.TabPages.Add(loggerPage);
            tabControl.TabPages.Add(graphPage);
            tabControl.TabPages.Add(fuelPage);
            tabControl.TabPages.Add(chartPage);
            tabControl.SelectedIndexChanged += new EventHandler(OnSelectedTabChanged);
            Controls.Add(tabControl);
            ApplyResourceStrings();
            dataLogger.Attach(context);
            plots.Initialize(context);
            plots.SettingsChanged += new EventHandler(OnPlotsChanged);
            fuelReport.Initialize(context);
            charts.Attach(context);
            charts.ViewChanged += new EventHandler(OnChartsChanged);
        }

        /// <summary>
        /// The data logger view, which tells whether a log is being recorded.
        /// </summary>
        public DataLoggerView DataLoggingView
        {
            get { return dataLogger; }
        }

        /// <summary>
        /// Redraws the views, so they show the state after a change such as closing the connection.
        /// </summary>
        public void RefreshViews()
        {
            dataLogger.Refresh();
            plots.Refresh();
            fuelReport.Refresh();
            charts.Refresh();
        }

        public void ApplyResourceStrings()
        {
            loggerPage.Text = Strings.DataLoggingText;
            graphPage.Text = Strings.GraphsText;
            fuelPage.Text = Strings.FuelText;
            chartPage.Text = Strings.GraphingText;
            dataLogger.ApplyResourceStrings();
            fuelReport.ApplyResourceStrings();
            charts.ApplyResourceStrings();
        }

        public void Configure(Skin skin)
        {
            ThemeManager.ApplyTheme(this, skin);
            plots.Configure(skin);
            fuelReport.Configure(skin);
            charts.Configure(skin);
        }

        public bool PageActive
        {
            get { return pageActive; }
            set
            {
                pageActive = value;
                UpdateActiveTabs();
            }
        }

        public void PageReactivated()
        {
        }

        /// <summary>
        /// The fuel report runs only while its tab is shown on the active page.
        /// </summary>
        private void UpdateActiveTabs()
        {
            fuelReport.IsReportActive = pageActive && tabControl.SelectedTab == fuelPage;
        }

        /// <summary>
        /// Plots added or removed are requested at once and kept for the next start.
        /// </summary>
        private void OnPlotsChanged(object sender, EventArgs e)
        {
            context.PidMonitor.UpdateSubscriptions();
            plots.Save();
        }

        /// <summary>
        /// The charts' series are requested while they collect, and no longer once they stop.
        /// </summary>
        private void OnChartsChanged(object sender, EventArgs e)
        {
            context.PidMonitor.UpdateSubscriptions();
        }

        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            try
            {
                context.ErrorBanner.ClearError();
                UpdateActiveTabs();
            }
            catch (Exception ex)
            {
                context.ErrorBanner.DisplayError(ex);
            }
        }
    }
}
