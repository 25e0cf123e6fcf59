using System;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// A tally metric.
    /// </summary>
    public enum TallyMetric
    {
        MaxSpeed,
        AverageSpeed,
        Distance,
        FuelRate,
        Fuel,
        FuelEconomy,
    }
}
