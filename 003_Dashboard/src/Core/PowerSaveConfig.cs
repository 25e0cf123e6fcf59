using System;

namespace Core
{
    /// <summary>
    /// Power save configuration.
    /// </summary>
    public class PowerSaveConfig
    {
        private ScanModeSettings scanModeSettings;
        private PowerSaveState powerSaveState;

        /// <summary>
        /// Creates a configuration; either part is null where the scan tool doesn't support it.
        /// </summary>
        public PowerSaveConfig(ScanModeSettings scanModeSettings, PowerSaveState powerSaveState)
        {
            this.scanModeSettings = scanModeSettings;
            this.powerSaveState = powerSaveState;
        }

        public ScanModeSettings GetScanModeSettings()
        {
            return scanModeSettings;
        }

        public PowerSaveState GetPowerSaveState()
        {
            return powerSaveState;
        }
    }
}
