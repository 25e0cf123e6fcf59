using System;

namespace HostEvents
{
    /// <summary>
    /// The fuel statistic a statistic source shows.
    /// </summary>
    public enum StatisticType
    {
        Fuel_Rate,
        Instant,
        Total
    }
}
