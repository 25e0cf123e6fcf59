using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a change of a collection.
    /// </summary>
    public class CollectionChangedEventArgs : EventArgs
    {
    }
}
