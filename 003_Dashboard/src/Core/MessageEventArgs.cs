using System;

namespace Core
{
    /// <summary>
    /// A message from the OBD core.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
    }
}
