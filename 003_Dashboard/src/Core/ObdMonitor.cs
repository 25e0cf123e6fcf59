using System;

namespace Core
{
    /// <summary>
    /// An OBD monitor.
    /// </summary>
    public class ObdMonitor
    {
    }
}
