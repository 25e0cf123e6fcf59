using System;

namespace Core
{
    /// <summary>
    /// A table of calibration values.
    /// </summary>
    public class CalibrationTable
    {
    }
}
