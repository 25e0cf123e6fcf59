using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the options.
    /// </summary>
    public class OptionsChangedEventArgs : EventArgs
    {
    }
}
