using System;
using Api;

namespace Licensing
{
    /// <summary>
    /// What the licence held now grants the views, and its changes: a change of the licence is
    /// raised with the link's state and whether the licence holds the dashboard plug-in.
    /// </summary>
    public class LicenseState
    {
        private readonly Core.EcuSelectionModel obd;

        public LicenseState(Core.EcuSelectionModel obd)
        {
            this.obd = obd;
            ApiClient.IsTrial.StateChanged += new EventHandler(OnStateChanged);
        }

        public event EventHandler<Core.DataChangedEventArgs> LicenseChanged;

        /// <summary>
        /// Whether the licence holds the dashboard plug-in; never without a valid licence.
        /// </summary>
        public bool HasDashboardPluginLicense
        {
            get { return ApiClient.IsTrial.CheckItem((string)App.PayloadLoader.DashboardPluginLicenseKey()).IsEnabled(); }
        }

        private void OnStateChanged(object sender, EventArgs e)
        {
            EventHandler<Core.DataChangedEventArgs> handler = LicenseChanged;
            if (handler != null)
                handler(this, new Core.DataChangedEventArgs(obd.IsConnected(), false, HasDashboardPluginLicense));
        }
    }
}
