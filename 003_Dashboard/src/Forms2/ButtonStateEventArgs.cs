using System;

namespace Forms2
{
    /// <summary>
    /// Data of a change of a button's state.
    /// </summary>
    public class ButtonStateEventArgs : EventArgs
    {
    }
}
