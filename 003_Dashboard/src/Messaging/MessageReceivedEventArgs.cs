using System;

namespace Messaging
{
    /// <summary>
    /// A message received from the adapter.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
    }
}
