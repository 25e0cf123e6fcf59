using System;

namespace Licensing
{
    /// <summary>
    /// Raised when the licensing service refuses or cannot be reached.
    /// </summary>
    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message)
        {
        }

        public LicenseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
