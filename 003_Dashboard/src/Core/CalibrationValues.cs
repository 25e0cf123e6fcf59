using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Calibration values: the VIN, the calibration IDs and the calibration verification numbers
    /// a vehicle reports in mode 09.
    /// </summary>
    public class CalibrationValues
    {
        private string vin;
        private List<CalibrationIdentifier> calibrationIds;
        private List<CalibrationIdentifier> verificationNumbers;

        public CalibrationValues(string vin, List<CalibrationIdentifier> calibrationIds, List<CalibrationIdentifier> verificationNumbers)
        {
            this.vin = vin;
            this.calibrationIds = calibrationIds;
            this.verificationNumbers = verificationNumbers;
        }

        public string GetVin()
        {
            return vin;
        }

        public IEnumerable<CalibrationIdentifier> GetCalibrationIds()
        {
            return calibrationIds;
        }

        public IEnumerable<CalibrationIdentifier> GetVerificationNumbers()
        {
            return verificationNumbers;
        }
    }
}
