using System;

namespace Core
{
    /// <summary>
    /// A sensor PID.
    /// </summary>
    public class SensorPid
    {
    }
}
