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
        /// The vehicle information part under the name the calibration view calls it by.
        /// </summary>
        public EcuSelectionModel __n149b1d6f31f516a564ad2058()
        {
            return this;
        }

        /// <summary>
        /// Reads the selected ECU's calibration information.
        /// </summary>
        public __n53b181dd3a9626422d9f3e29 __n8d9866e5e3adebe26b3eb11c()
        {
            return __n53b181dd3a9626422d9f3e29.Read(this);
        }
    }
}
