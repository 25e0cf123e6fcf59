using System;

namespace HostEvents
{
    /// <summary>
    /// Monitors PIDs and reports their values.
    /// </summary>
    public interface IPidMonitor
    {
    }
}
