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

        /// <summary>
        /// The PID's reading as calibration gives it: while calibration is on and the table has a
        /// row for the PID, the value times the row's scale factor plus its offset; else the value.
        /// </summary>
        public double Apply(PidCodepoint pid, double value)
        {
            CalibrationRow row = enabled && table != null ? table.Find(pid) : null;
            return row != null ? value * row.ScaleFactor + row.Offset : value;
        }
    }
}
