using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a timer tick.
    /// </summary>
    public class TimerEventArgs : EventArgs
    {
    }
}
