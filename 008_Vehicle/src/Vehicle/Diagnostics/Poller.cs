using System;

namespace Vehicle.Diagnostics
{
    public partial class Poller
    {
        public RequestInfo ConnectionType
        {
            get { return connectionManager; }
            internal set { connectionManager = value; }
        }

        public event EventHandler Elapsed;

        /// <summary>
        /// Whether polling starts by itself when the device connects.
        /// </summary>
        public bool AutoStart { get; set; }
    }
}
