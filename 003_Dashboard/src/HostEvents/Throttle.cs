using System;

namespace HostEvents
{
    /// <summary>
    /// Limits how often an action runs.
    /// </summary>
    public class Throttle
    {
    }
}
