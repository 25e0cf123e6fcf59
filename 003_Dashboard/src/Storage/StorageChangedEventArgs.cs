using System;

namespace Storage
{
    /// <summary>
    /// Data of a change of the results database: one opened, closed or written to.
    /// </summary>
    public class StorageChangedEventArgs : EventArgs
    {
    }
}
