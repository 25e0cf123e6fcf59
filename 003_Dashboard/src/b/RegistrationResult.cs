using System;

namespace b
{
    /// <summary>
    /// The outcome of checking a connected adapter's registration: whether it is registered, and
    /// how many failed checks were recorded for it before this one.
    /// </summary>
    public class RegistrationResult
    {
        public RegistrationResult(bool succeeded, int failureCount)
        {
            Succeeded = succeeded;
            FailureCount = failureCount;
        }

        public bool Succeeded { get; private set; }

        public int FailureCount { get; private set; }
    }
}
