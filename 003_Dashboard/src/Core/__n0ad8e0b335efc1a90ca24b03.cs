using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Calibration values: the VIN, the calibration IDs and the calibration verification numbers
    /// a vehicle reports in mode 09.
    /// </summary>
    public class __n0ad8e0b335efc1a90ca24b03
    {
        private string vin;
        private List<__n3a5a0a8d4f2711d2929c0d39> calibrationIds;
        private List<__n3a5a0a8d4f2711d2929c0d39> verificationNumbers;

        public __n0ad8e0b335efc1a90ca24b03(string vin, List<__n3a5a0a8d4f2711d2929c0d39> calibrationIds, List<__n3a5a0a8d4f2711d2929c0d39> verificationNumbers)
        {
            this.vin = vin;
            this.calibrationIds = calibrationIds;
            this.verificationNumbers = verificationNumbers;
        }

        public string __n1dfac9b8ad10bdae11d863db()
        {
            return vin;
        }

        public IEnumerable<__n3a5a0a8d4f2711d2929c0d39> __n1c582c6efc339e2936664850()
        {
            return calibrationIds;
        }

        public IEnumerable<__n3a5a0a8d4f2711d2929c0d39> __n50ee61373a69b818aff26e1d()
        {
            return verificationNumbers;
        }
    }
}
