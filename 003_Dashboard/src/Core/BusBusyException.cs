using System;

namespace Core
{
    /// <summary>
    /// Raised when the adapter reports the vehicle's bus as busy (BUS BUSY).
    /// </summary>
    public class BusBusyException : Exception
    {
        public BusBusyException(string message) : base(message)
        {
        }
    }
}
