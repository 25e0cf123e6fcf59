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
    }
}
