using System;

namespace Vehicles
{
    /// <summary>
    /// The database of stored vehicles, as a whole.
    /// </summary>
    public static class VehicleDatabase
    {
        /// <summary>
        /// Brings the stored vehicles to the store's current format: each is read, with what an
        /// older file lacks taking its default, and written again in full.
        /// </summary>
        public static void Upgrade()
        {
            foreach (VehicleInformation vehicle in VehicleStore.GetAll())
            {
                VehicleStore.Save(vehicle);
            }
        }
    }
}
