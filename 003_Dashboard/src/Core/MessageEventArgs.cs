using System;

namespace Core
{
    /// <summary>
    /// A message from the OBD core.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        private readonly string caption;
        private readonly string message;

        public MessageEventArgs(string caption, string message)
        {
            this.caption = caption;
            this.message = message;
        }

        public string Caption
        {
            get { return caption; }
        }

        public string Message
        {
            get { return message; }
        }
    }
}
