using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the communication state.
    /// </summary>
    public class DataChangedEventArgs : EventArgs
    {
    }
}
