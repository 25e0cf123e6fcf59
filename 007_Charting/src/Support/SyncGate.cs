using System;

namespace Support
{
    /// <summary>
    /// Lets an action through at most once per interval, so frequent updates redraw at a bounded
    /// rate.
    /// </summary>
    public class SyncGate
    {
        private readonly TimeSpan interval;
        private DateTime lastPass = DateTime.MinValue;

        /// <param name="intervalMilliseconds">The least time between two passes.</param>
        public SyncGate(int intervalMilliseconds)
        {
            interval = TimeSpan.FromMilliseconds(intervalMilliseconds);
        }

        /// <summary>
        /// True, and the interval starts again, when the interval has passed since the last pass.
        /// </summary>
        public bool TryPass()
        {
            DateTime now = DateTime.UtcNow;
            if (now - lastPass < interval)
            {
                return false;
            }
            lastPass = now;
            return true;
        }
    }
}
