using System;

namespace Forms2
{
    /// <summary>
    /// Data of a keypad key press.
    /// </summary>
    public class KeypadEventArgs : EventArgs
    {
    }
}
