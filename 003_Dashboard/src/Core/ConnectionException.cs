using System;

namespace Core
{
    /// <summary>
    /// Raised when the connection to the adapter or the vehicle fails.
    /// </summary>
    public class ConnectionException : Exception
    {
        public ConnectionException(string message) : base(message)
        {
        }

        public ConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        private ConnectionErrorKind kind = ConnectionErrorKind.Failed;

        /// <summary>
        /// Whether the connection failed or the user cancelled it; a cancelled attempt shows no
        /// error dialog.
        /// </summary>
        public ConnectionErrorKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        /// <summary>
        /// The longer explanation the error dialog shows under the message.
        /// </summary>
        public string Details { get; set; }
    }
}
