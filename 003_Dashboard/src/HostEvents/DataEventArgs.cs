using System;

using Core;

namespace HostEvents
{
    /// <summary>
    /// Data received for a monitored PID.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
        private readonly PidResponse value;

        public DataEventArgs(PidResponse value)
        {
            this.value = value;
        }

        /// <summary>
        /// The value the PID was read with.
        /// </summary>
        public PidResponse GetValue()
        {
            return value;
        }
    }
}
