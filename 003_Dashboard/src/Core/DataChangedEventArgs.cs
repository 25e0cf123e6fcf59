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
    }
}
