using System;

namespace HostEvents
{
    /// <summary>
    /// Data of an error.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
    }
}
