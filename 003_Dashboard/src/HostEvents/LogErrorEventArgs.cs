using System;

namespace HostEvents
{
    /// <summary>
    /// Data of an error while writing the data log.
    /// </summary>
    public class LogErrorEventArgs : EventArgs
    {
    }
}
