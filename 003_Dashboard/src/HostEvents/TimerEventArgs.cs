using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a timer tick.
    /// </summary>
    public class TimerEventArgs : EventArgs
    {
        private readonly bool skipped;

        public TimerEventArgs()
        {
        }

        /// <summary>
        /// A tick that is skipped came while the work of the one before was still running.
        /// </summary>
        public TimerEventArgs(bool skipped)
        {
            this.skipped = skipped;
        }

        /// <summary>
        /// True for a tick that listeners leave unprocessed.
        /// </summary>
        public bool IsSkipped()
        {
            return this.skipped;
        }
    }
}
