using System;

namespace Core
{
    /// <summary>
    /// One identifier a vehicle reports in mode 09: a calibration ID or a calibration
    /// verification number, with the name of the ECU that gave it where the ECU names itself.
    /// </summary>
    public class CalibrationIdentifier
    {
        private string label;
        private string value;

        public CalibrationIdentifier(string label, string value)
        {
            this.label = label;
            this.value = value;
        }

        /// <summary>
        /// The ECU's name; empty when it gave none.
        /// </summary>
        public string GetLabel()
        {
            return label;
        }

        public string GetValue()
        {
            return value;
        }
    }
}
