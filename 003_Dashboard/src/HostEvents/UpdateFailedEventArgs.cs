using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a failed update.
    /// </summary>
    public class UpdateFailedEventArgs : EventArgs
    {
    }
}
