using System;

namespace Core
{
    /// <summary>
    /// Scan mode settings.
    /// </summary>
    public class ScanModeSettings
    {
        private bool wakeSupported;
        private bool wakeEnabled;
        private WakeDuration wakeDuration;

        /// <summary>
        /// Creates settings from the wake options; where the previous settings say the scan tool
        /// has no wake support, the new settings say so too.
        /// </summary>
        public ScanModeSettings(bool wakeSupported, bool wakeEnabled, WakeDuration wakeDuration, ScanModeSettings previous)
        {
            this.wakeSupported = wakeSupported && (previous == null || previous.wakeSupported);
            this.wakeEnabled = wakeEnabled;
            this.wakeDuration = wakeDuration;
        }

        public bool IsWakeSupported()
        {
            return wakeSupported;
        }

        public bool IsWakeEnabled()
        {
            return wakeEnabled;
        }

        public WakeDuration GetWakeDuration()
        {
            return wakeDuration;
        }
    }
}
