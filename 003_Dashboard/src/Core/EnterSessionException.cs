using System;

namespace Core
{
    /// <summary>
    /// Raised when the vehicle does not enter the diagnostic session a connect asked for.
    /// </summary>
    public class EnterSessionException : Exception
    {
        public EnterSessionException(string message) : base(message)
        {
        }
    }
}
