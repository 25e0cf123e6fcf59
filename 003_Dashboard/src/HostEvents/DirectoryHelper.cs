using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using App;

namespace HostEvents
{
    /// <summary>
    /// Folders and file names of the program's data.
    /// </summary>
    public static class DirectoryHelper
    {
        private static readonly Dictionary<string, string> placeholders = new Dictionary<string, string>();

        /// <summary>
        /// Values the program's folder names are made from, by key (the application name under
        /// <see cref="PayloadLoader.AppNameKey"/>).
        /// </summary>
        public static Dictionary<string, string> Placeholders
        {
            get { return placeholders; }
        }

        /// <summary>
        /// Makes sure the folder exists, creating it and its parents where missing.
        /// </summary>
        public static void EnsureDirectoryExists(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// The folder the vehicles are stored in, below the application's common data folder;
        /// it is created where missing.
        /// </summary>
        public static string GetVehicleFolder()
        {
            string appName;
            if (!placeholders.TryGetValue(PayloadLoader.AppNameKey(), out appName))
            {
                appName = PayloadLoader.AppNameKey();
            }
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), appName, "Vehicles");
            EnsureDirectoryExists(folder);
            return folder;
        }

        /// <summary>
        /// The time as it is written in file names: sortable and without characters a file name
        /// cannot hold.
        /// </summary>
        public static string FormatFileTimestamp(DateTime time)
        {
            return time.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The name with every character a file name cannot hold replaced by '_'.
        /// </summary>
        public static string SanitizeFileName(string name)
        {
            char[] chars = name.ToCharArray();
            char[] invalid = Path.GetInvalidFileNameChars();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }
    

        /// <summary>
        /// Makes sure the folder of the user PID file exists, so the catalogue can keep the file
        /// there.
        /// </summary>
        public static void InitializePidInfo(string path)
        {
            EnsureDirectoryExists(Path.GetDirectoryName(path));
        }
    }
}
