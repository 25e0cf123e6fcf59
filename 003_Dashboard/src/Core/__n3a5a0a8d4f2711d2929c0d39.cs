using System;

namespace Core
{
    /// <summary>
    /// One identifier a vehicle reports in mode 09: a calibration ID or a calibration
    /// verification number, with the name of the ECU that gave it where the ECU names itself.
    /// </summary>
    public class __n3a5a0a8d4f2711d2929c0d39
    {
        private string label;
        private string value;

        public __n3a5a0a8d4f2711d2929c0d39(string label, string value)
        {
            this.label = label;
            this.value = value;
        }

        /// <summary>
        /// The ECU's name; empty when it gave none.
        /// </summary>
        public string __n38ef2cfb132d6c5ebd383418()
        {
            return label;
        }

        public string __n79cf34b187cf095e3735e2f8()
        {
            return value;
        }
    }
}
