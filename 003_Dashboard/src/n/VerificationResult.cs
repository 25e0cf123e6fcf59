using System;

namespace n
{
    /// <summary>
    /// The result of checking the detected adapter.
    /// </summary>
    public class VerificationResult
    {
    }
}
