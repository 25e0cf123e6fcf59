using System;

namespace Core
{
    /// <summary>
    /// The calibration the core holds: the table of scale factors and offsets in use and whether
    /// it is switched on.
    /// </summary>
    public class Calibration
    {
        private CalibrationTable table;
        private bool enabled;

        /// <summary>
        /// The table in use; null until one is set.
        /// </summary>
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
