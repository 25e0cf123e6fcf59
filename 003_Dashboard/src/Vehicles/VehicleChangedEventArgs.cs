using System;
using System.Collections.Generic;

namespace Vehicles
{
    /// <summary>
    /// Data of a change of the vehicle: the vehicle as it now stands.
    /// </summary>
    public class VehicleChangedEventArgs : VehicleEventArgs
    {
        private readonly VehicleInformation vehicle;

        public VehicleChangedEventArgs()
            : this(null, null)
        {
        }

        public VehicleChangedEventArgs(VehicleInformation vehicle, List<FailedAttempt> failedAttempts)
            : base(failedAttempts)
        {
            this.vehicle = vehicle;
        }

        public VehicleInformation GetVehicle()
        {
            return vehicle;
        }
    }
}
