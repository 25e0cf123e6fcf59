using System;

namespace Vehicles
{
    /// <summary>
    /// A failed attempt: a lookup of the vehicle that did not give one sure match, with the
    /// vehicle it would match and why it failed.
    /// </summary>
    public class FailedAttempt
    {
        public FailedAttempt(VehicleInformation candidate, string reason)
        {
            Candidate = candidate;
            Reason = reason;
        }

        public VehicleInformation Candidate { get; private set; }

        public string Reason { get; private set; }

        public override string ToString()
        {
            return Candidate != null ? Candidate.GetName() : Reason;
        }
    }
}
