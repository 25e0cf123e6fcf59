using System;

namespace Core
{
    /// <summary>
    /// Calibration counters.
    /// </summary>
    public class __n8155675d252720b1ca30eca6
    {
    }
}
