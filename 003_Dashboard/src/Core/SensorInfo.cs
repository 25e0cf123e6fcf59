using System;

namespace Core
{
    /// <summary>
    /// An oxygen sensor.
    /// </summary>
    public class SensorInfo
    {
    }
}
