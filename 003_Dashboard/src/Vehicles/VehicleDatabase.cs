using System;
using System.IO;

namespace Vehicles
{
    /// <summary>
    /// The database of stored vehicles, as a whole.
    /// </summary>
    public static class VehicleDatabase
    {
        /// <summary>
        /// Brings the stored vehicles to the store's current format: each is read, with what an
        /// older file lacks taking its default, and written again in full. Each file keeps its
        /// time of writing, which tells the active vehicle.
        /// </summary>
        public static void Upgrade()
        {
            foreach (VehicleInformation vehicle in VehicleStore.GetAll())
            {
                string path = Path.Combine(VehicleStore.Folder, vehicle.FolderName + ".xml");
                DateTime written = File.GetLastWriteTimeUtc(path);
                VehicleStore.Save(vehicle);
                File.SetLastWriteTimeUtc(path, written);
            }
        }
    }
}
