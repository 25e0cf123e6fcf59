using System;
using System.Collections.Generic;

namespace Vehicles
{
    /// <summary>
    /// Data of a vehicle event: the lookups that failed while the vehicle was read.
    /// </summary>
    public class VehicleEventArgs : EventArgs
    {
        private readonly List<FailedAttempt> failedAttempts;

        public VehicleEventArgs()
            : this(null)
        {
        }

        public VehicleEventArgs(List<FailedAttempt> failedAttempts)
        {
            this.failedAttempts = failedAttempts ?? new List<FailedAttempt>();
        }

        public List<FailedAttempt> GetFailedAttempts()
        {
            return failedAttempts;
        }
    }
}
