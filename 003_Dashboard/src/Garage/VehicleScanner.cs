using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Core;
using Vehicles;
using Strings = WelmeBex.Resources.General.Strings;

namespace Garage
{
    /// <summary>
    /// Scans the vehicle: the diagnostic networks the catalog lists for a stored vehicle, and the
    /// network scan that finds which of their modules answer. A scan is kept beside the vehicle's
    /// other data, in its folder of the vehicle store.
    /// </summary>
    public class VehicleScanner
    {
        internal const string ScanFileName = "NetworkScan.xml";

        private readonly VehicleProfile profile;
        private readonly List<VehicleData.Vehicle> networks;

        public VehicleScanner(VehicleProfile profile, List<VehicleData.Vehicle> networks)
        {
            this.profile = profile;
            this.networks = networks;
        }

        /// <summary>
        /// Every module the vehicle's networks hold.
        /// </summary>
        public List<ObdMonitor> GetMonitors()
        {
            return GetVehicles().SelectMany(network => network.GetMonitors()).ToList();
        }

        /// <summary>
        /// True while the vehicle has networks and none of them was scanned yet.
        /// </summary>
        public bool RequiresScan()
        {
            return networks.Count > 0 && !File.Exists(GetScanPath());
        }

        /// <summary>
        /// The vehicle's networks: as the last scan found them, else as the catalog lists them.
        /// </summary>
        public List<VehicleData.Vehicle> GetVehicles()
        {
            string path = GetScanPath();
            if (path == null || !File.Exists(path))
            {
                return new List<VehicleData.Vehicle>(networks);
            }
            XmlDocument document = new XmlDocument();
            document.Load(path);
            List<VehicleData.Vehicle> scanned = new List<VehicleData.Vehicle>();
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Network"))
            {
                scanned.Add(Catalog.ReadNetwork(element, true));
            }
            return scanned;
        }

        /// <summary>
        /// Scans each network of the catalog over the connected adapter: every module is addressed
        /// by its headers and sent a tester-present request (service 3E); any answer, even a
        /// refusal, shows it is there. A module that doesn't answer leaves a warning. The scan is
        /// stored and the first network returned as scanned.
        /// </summary>
        public VehicleData.Vehicle Scan(EcuSelectionModel obd, bool isSilent)
        {
            List<VehicleData.Vehicle> scanned = new List<VehicleData.Vehicle>();
            try
            {
                foreach (VehicleData.Vehicle network in networks)
                {
                    List<ObdMonitor> found = new List<ObdMonitor>();
                    List<string> warnings = new List<string>();
                    foreach (ObdMonitor module in network.GetMonitors())
                    {
                        obd.SendTerminalCommand("ATCRA" + module.ResponseHeader.ToString("X3", CultureInfo.InvariantCulture),
                            "ATSH" + module.RequestHeader.ToString("X3", CultureInfo.InvariantCulture));
                        if (IsAnswer(obd.SendTerminalCommand("3E00", null)))
                        {
                            found.Add(module);
                        }
                        else
                        {
                            warnings.Add(string.Format("{0}: {1}", module.Name, Strings.NoDataReceivedText));
                        }
                    }
                    scanned.Add(new VehicleData.Vehicle(network.GetName(), network.GetMake(), network.RequiresElevatedSession(),
                        network.UsesScanMonitors(), found, true, warnings));
                }
            }
            finally
            {
                // Requests go to every ECU again, and every answer is heard.
                obd.SendTerminalCommand("ATCRA", "ATSH7DF");
            }
            Save(scanned);
            return scanned.FirstOrDefault();
        }

        /// <summary>
        /// True when a line of the reply holds data bytes, not a status such as NO DATA.
        /// </summary>
        internal static bool IsAnswer(string reply)
        {
            foreach (string line in (reply ?? string.Empty).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string compact = line.Replace(" ", string.Empty).Trim();
                if (compact.Length >= 2 && compact.All(Uri.IsHexDigit))
                {
                    return true;
                }
            }
            return false;
        }

        private void Save(List<VehicleData.Vehicle> scanned)
        {
            string path = GetScanPath();
            if (path == null)
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartElement("Scan");
                foreach (VehicleData.Vehicle network in scanned)
                {
                    Catalog.WriteNetwork(writer, network);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// The scan's file in the vehicle's folder; null before the vehicle store has a folder.
        /// </summary>
        private string GetScanPath()
        {
            if (VehicleStore.Folder == null)
            {
                return null;
            }
            return Path.Combine(Path.Combine(VehicleStore.Folder, profile.FolderName), ScanFileName);
        }
    }
}
