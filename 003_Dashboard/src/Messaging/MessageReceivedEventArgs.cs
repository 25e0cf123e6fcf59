using System;

namespace Messaging
{
    /// <summary>
    /// A message received from the adapter.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        private readonly string message;

        public MessageReceivedEventArgs(string message)
        {
            this.message = message;
        }

        public string GetMessage()
        {
            return message;
        }
    }
}
