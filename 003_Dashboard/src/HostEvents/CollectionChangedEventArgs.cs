using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a change of a collection: the PID whose update rate was set, and the new rate.
    /// </summary>
    public class CollectionChangedEventArgs : EventArgs
    {
        private readonly Core.PidCodepoint pid;
        private readonly uint updateRate;

        public CollectionChangedEventArgs(Core.PidCodepoint pid, uint updateRate)
        {
            this.pid = pid;
            this.updateRate = updateRate;
        }

        public Core.PidCodepoint GetPid()
        {
            return this.pid;
        }

        /// <summary>
        /// The number of timer ticks between two reads; 0 is never.
        /// </summary>
        public uint GetUpdateRate()
        {
            return this.updateRate;
        }
    }
}
