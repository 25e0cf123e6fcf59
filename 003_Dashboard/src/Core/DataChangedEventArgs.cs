using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the communication state.
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
        private readonly bool isConnected;

        public DataChangedEventArgs(bool isConnected)
        {
            this.isConnected = isConnected;
        }

        /// <summary>
        /// True while the link to the adapter is open.
        /// </summary>
        public bool IsConnected
        {
            get { return isConnected; }
        }

        /// <summary>
        /// True: every change of the link's state changes which PIDs the vehicle is known to
        /// support (read when the link opens, none once it closes).
        /// </summary>
        public bool AffectsSupportedPids()
        {
            return true;
        }
    

        private readonly bool unitsChanged;
        private readonly bool hasDashboardPluginLicense;

        /// <summary>
        /// A change of the stored data or of the licence rather than of the link: whether the
        /// units changed, and whether the licence now holds the dashboard plug-in.
        /// </summary>
        public DataChangedEventArgs(bool isConnected, bool unitsChanged, bool hasDashboardPluginLicense)
            : this(isConnected)
        {
            this.unitsChanged = unitsChanged;
            this.hasDashboardPluginLicense = hasDashboardPluginLicense;
        }

        /// <summary>
        /// True while the link to the adapter is open.
        /// </summary>
        public bool IsActive()
        {
            return isConnected;
        }

        /// <summary>
        /// True when the units values are shown in changed; series in the old units are reset.
        /// </summary>
        public bool UnitsChanged()
        {
            return unitsChanged;
        }

        public bool HasDashboardPluginLicense
        {
            get { return hasDashboardPluginLicense; }
        }
    }
}
