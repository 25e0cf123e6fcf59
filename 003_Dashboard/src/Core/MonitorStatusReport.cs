using System;

namespace Core
{
    /// <summary>
    /// A monitor status report.
    /// </summary>
    public class MonitorStatusReport
    {
    }
}
