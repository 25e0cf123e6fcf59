using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Core;
using FileSelection;

namespace Vehicles
{
    /// <summary>
    /// The data stored for each vehicle: files kept in a folder of their kind, under the
    /// vehicle's own folder beside the stored vehicles.
    /// </summary>
    public static class VehicleDataStore
    {
        /// <summary>
        /// The stored vehicle with the VIN; null when none is stored.
        /// </summary>
        public static VehicleProfile FindByVin(string vin)
        {
            return VehicleStore.FindByVin(vin);
        }

        /// <summary>
        /// The files of the kind stored for the vehicle, newest first.
        /// </summary>
        public static List<StoredFile> ListStored(VehicleProfile vehicle, StoredDataKind kind)
        {
            string folder = GetFolder(vehicle, kind);
            if (!Directory.Exists(folder))
            {
                return new List<StoredFile>();
            }
            return Directory.GetFiles(folder)
                .Select(file => new StoredFile(file, File.GetLastWriteTime(file)))
                .OrderByDescending(file => file.TimeStamp)
                .ToList();
        }

        public static string GetPath(StoredFile file)
        {
            return file.Path;
        }

        /// <summary>
        /// Stores the stream's whole content for the vehicle. The pattern's '*' is replaced by
        /// the time now, so each store makes a new file.
        /// </summary>
        public static StoredFile Store(VehicleProfile vehicle, StoredDataKind kind, string filePattern, MemoryStream data)
        {
            string folder = GetFolder(vehicle, kind);
            Directory.CreateDirectory(folder);
            string name = filePattern.Replace("*", DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture));
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, data.ToArray());
            return new StoredFile(path, File.GetLastWriteTime(path));
        }

        private static string GetFolder(VehicleProfile vehicle, StoredDataKind kind)
        {
            if (VehicleStore.Folder == null)
            {
                throw new InvalidOperationException("VehicleStore.Initialize");
            }
            return Path.Combine(Path.Combine(VehicleStore.Folder, vehicle.FolderName), kind.ToString());
        }
    }
}
