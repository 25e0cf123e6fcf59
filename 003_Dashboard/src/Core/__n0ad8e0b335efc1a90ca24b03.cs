using System;

namespace Core
{
    /// <summary>
    /// Calibration values.
    /// </summary>
    public class __n0ad8e0b335efc1a90ca24b03
    {
    }
}
