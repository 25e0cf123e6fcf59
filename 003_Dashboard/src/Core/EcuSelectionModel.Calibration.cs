using System;

namespace Core
{
    /// <summary>
    /// The core's calibration parts: the PID calibration table the table editor edits, and the
    /// vehicle's calibration information (mode 09) that the calibration view reads.
    /// </summary>
    public partial class EcuSelectionModel
    {
        private PidCalibration calibration;

        public PidCalibration GetCalibration()
        {
            if (calibration == null)
            {
                calibration = new PidCalibration();
            }
            return calibration;
        }

        /// <summary>
        /// Reads the selected ECU's calibration information.
        /// </summary>
        public CalibrationInformation ReadCalibrationInformation()
        {
            return CalibrationInformation.Read(this);
        }
    }
}
