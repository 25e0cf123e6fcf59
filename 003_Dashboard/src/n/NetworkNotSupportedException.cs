using System;

namespace n
{
    /// <summary>
    /// Raised when the vehicle network is not supported.
    /// </summary>
    public class NetworkNotSupportedException : Exception
    {
        public NetworkNotSupportedException(string message) : base(message)
        {
        }

        public NetworkNotSupportedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
