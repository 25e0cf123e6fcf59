using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a completed cycle.
    /// </summary>
    public class CycleEventArgs : EventArgs
    {
        public CycleEventArgs(TimeSpan elapsed, double rate)
        {
            this.Elapsed = elapsed;
            this.Rate = rate;
        }

        /// <summary>
        /// How long the completed cycle took.
        /// </summary>
        public TimeSpan Elapsed { get; private set; }

        /// <summary>
        /// Responses per second in the completed cycle.
        /// </summary>
        public double Rate { get; private set; }
    }
}
