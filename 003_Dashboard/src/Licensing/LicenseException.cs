using System;

namespace Licensing
{
    /// <summary>
    /// Raised when the licensing service refuses or cannot be reached; License tells why.
    /// </summary>
    public class LicenseException : Exception
    {
        public LicenseException(string message, ActivationError reason) : base(message)
        {
            License = reason;
        }

        public LicenseException(string message, Exception innerException, ActivationError reason) : base(message, innerException)
        {
            License = reason;
        }

        public ActivationError License { get; private set; }
    }
}
