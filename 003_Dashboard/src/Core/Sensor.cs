using System;

namespace Core
{
    /// <summary>
    /// A sensor value the conditions are evaluated on.
    /// </summary>
    public class Sensor
    {
    }
}
