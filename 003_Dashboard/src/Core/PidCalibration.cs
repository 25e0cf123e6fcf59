using System;

namespace Core
{
    /// <summary>
    /// The core's PID calibration: the calibration table in use and whether calibration is on.
    /// </summary>
    public class PidCalibration
    {
        private CalibrationTable table;
        private bool enabled;

        public CalibrationTable GetTable()
        {
            return table;
        }

        public void SetTable(CalibrationTable value)
        {
            table = value;
        }

        public bool IsEnabled()
        {
            return enabled;
        }

        public void SetEnabled(bool value)
        {
            enabled = value;
        }
    }
}
