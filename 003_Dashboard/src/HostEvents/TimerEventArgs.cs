using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a timer tick: the interval the timer ticks at.
    /// </summary>
    public class TimerEventArgs : EventArgs
    {
        private readonly TimeSpan interval;

        public TimerEventArgs(TimeSpan interval)
        {
            this.interval = interval;
        }

        public TimeSpan GetInterval()
        {
            return this.interval;
        }
    }
}
