using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a timer tick: the interval the timer ticks at.
    /// </summary>
    public class TimerEventArgs : EventArgs
    {
        private readonly TimeSpan interval;
        private readonly bool skipped;

        public TimerEventArgs(TimeSpan interval)
        {
            this.interval = interval;
        }

        /// <summary>
        /// A tick that is skipped came while the work of the one before was still running.
        /// </summary>
        public TimerEventArgs(bool skipped)
        {
            this.skipped = skipped;
        }

        public TimeSpan GetInterval()
        {
            return this.interval;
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
