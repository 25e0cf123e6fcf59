using System;

namespace Core
{
    /// <summary>
    /// A series of measurements.
    /// </summary>
    public class MeasurementSeries
    {
    }
}
