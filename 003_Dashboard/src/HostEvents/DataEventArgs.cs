using System;

namespace HostEvents
{
    /// <summary>
    /// Data received for a monitored PID.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
        private readonly object data;

        public DataEventArgs(object data)
        {
            this.data = data;
        }

        /// <summary>
        /// The received value: a Core.DataItem for a numeric PID.
        /// </summary>
        public object GetData()
        {
            return this.data;
        }

        public object GetItem()
        {
            return this.data;
        }

        public Core.PidResponse GetResponse()
        {
            return this.data as Core.PidResponse;
        }
    }
}
