using System;

namespace AdvancedPortSettings
{
    /// <summary>
    /// A moving average.
    /// </summary>
    public class MovingAverage
    {
    }
}
