using System;
using Core;
using Vehicles;
using VehicleViews;

namespace Garage
{
    /// <summary>
    /// Hands out the scanner of the vehicle the program works with.
    /// </summary>
    public class ScanService
    {
        private readonly VehicleManagementBase vehicles;

        public ScanService(VehicleManagementBase vehicles)
        {
            this.vehicles = vehicles;
        }

        /// <summary>
        /// The scanner of the active vehicle, with the networks the catalog lists for its model;
        /// null when no vehicle is active.
        /// </summary>
        public VehicleScanner GetActiveScanner()
        {
            VehicleProfile profile = vehicles.GetCurrentVehicle();
            if (profile == null)
            {
                return null;
            }
            return new VehicleScanner(profile, Catalog.Instance.GetNetworks(profile.GetModelKey()));
        }
    }
}
