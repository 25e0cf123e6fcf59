using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a completed cycle.
    /// </summary>
    public class CycleEventArgs : EventArgs
    {
    }
}
