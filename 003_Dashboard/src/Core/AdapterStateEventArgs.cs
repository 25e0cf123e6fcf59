using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the adapter's state.
    /// </summary>
    public class AdapterStateEventArgs : EventArgs
    {
    }
}
