using System;

namespace n
{
    /// <summary>
    /// Raised when the adapter or the vehicle behind it does not answer: the message says what to
    /// check, the details what failed.
    /// </summary>
    public class NetworkNotSupportedException : Exception
    {
        private readonly string details;

        public NetworkNotSupportedException(string message) : base(message)
        {
        }

        public NetworkNotSupportedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public NetworkNotSupportedException(string message, string details) : base(message)
        {
            this.details = details;
        }

        public NetworkNotSupportedException(string message, string details, Exception innerException) : base(message, innerException)
        {
            this.details = details;
        }

        public string GetDetails()
        {
            return details;
        }
    }
}
