using System;

namespace Core
{
    /// <summary>
    /// A readiness monitor.
    /// </summary>
    public class ReadinessMonitor
    {
    }
}
