using System;

namespace HostEvents
{
    /// <summary>
    /// Monitors PIDs and reports their values.
    /// </summary>
    public class IPidMonitor
    {
        private static int dwellTime;

        /// <summary>
        /// Sets the pause, in milliseconds, that the monitor leaves between two PID requests;
        /// a negative value counts as zero.
        /// </summary>
        public static void __n31eb8dece48e34686e43a833(int milliseconds)
        {
            dwellTime = Math.Max(0, milliseconds);
        }

        /// <summary>
        /// The pause, in milliseconds, between two PID requests.
        /// </summary>
        public static int __n3eafc9dedcfa321ec259758f()
        {
            return dwellTime;
        }

        private bool pollingEnabled;
        private bool keepAliveEnabled;

        /// <summary>
        /// Whether the monitor keeps polling the PIDs it watches.
        /// </summary>
        public bool __nad1072e54ec6b168db725a04()
        {
            return pollingEnabled;
        }

        public void __nc33efb034236031362e49c12(bool enabled)
        {
            pollingEnabled = enabled;
        }

        /// <summary>
        /// Whether the monitor keeps the vehicle's session alive while it isn't polling.
        /// </summary>
        public bool __n63591a38a01790a42346a871()
        {
            return keepAliveEnabled;
        }

        public void __ne83d04e4488e584fa7bcddaf(bool enabled)
        {
            keepAliveEnabled = enabled;
        }
    }
}
