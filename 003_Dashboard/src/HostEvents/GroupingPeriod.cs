using System;

namespace HostEvents
{
    /// <summary>
    /// A grouping period.
    /// </summary>
    public enum GroupingPeriod
    {
        Month,
        Week,
        Day,
        None,
    }
}
