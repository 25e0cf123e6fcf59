using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a change of state.
    /// </summary>
    public class StateEventArgs : EventArgs
    {
    }
}
