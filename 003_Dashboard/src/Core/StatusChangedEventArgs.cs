using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the connection status.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
    }
}
