using System;

namespace Vehicles
{
    /// <summary>
    /// A failed attempt.
    /// </summary>
    public class FailedAttempt
    {
    }
}
