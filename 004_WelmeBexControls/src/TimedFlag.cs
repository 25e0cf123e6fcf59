using System.Diagnostics;

namespace WelmeBex.Controls
{
    /// <summary>
    /// Lets an action through at most once per timeout: IsActive is true when the timeout has
    /// passed since it was last true.
    /// </summary>
    public class TimedFlag
    {
        private readonly Stopwatch watch = new Stopwatch();

        public TimedFlag(int timeout)
        {
            Timeout = timeout;
        }

        /// <summary>
        /// Milliseconds between two accepted calls.
        /// </summary>
        public int Timeout { get; set; }

        public bool IsActive()
        {
            if (watch.IsRunning && watch.ElapsedMilliseconds < Timeout)
                return false;

            watch.Restart();
            return true;
        }
    }
}
