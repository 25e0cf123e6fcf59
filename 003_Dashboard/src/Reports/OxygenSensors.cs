using System;

namespace Reports
{
    /// <summary>
    /// Oxygen sensor data.
    /// </summary>
    public class OxygenSensors
    {
    }
}
