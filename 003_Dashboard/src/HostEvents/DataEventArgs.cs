using System;

namespace HostEvents
{
    /// <summary>
    /// Data received for a monitored PID.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
    }
}
