using System;

namespace HostEvents
{
    /// <summary>
    /// How the monitor's timing is shown: as the time between updates or as PIDs per second.
    /// </summary>
    public enum UpdateMode
    {
        RatePerSecond,
        TimeBased
    }
}
