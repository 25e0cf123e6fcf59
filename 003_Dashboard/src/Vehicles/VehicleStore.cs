using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Vehicles
{
    /// <summary>
    /// The stored vehicles: one XML file a vehicle in the vehicle folder, named by the vehicle's
    /// folder name (its VIN when it has one).
    /// </summary>
    public static class VehicleStore
    {
        private const string FileExtension = ".xml";
        private static readonly object sync = new object();
        private static string folder;

        /// <summary>
        /// Sets the folder the vehicles are kept in, creating it when missing.
        /// </summary>
        public static void Initialize(string vehicleFolder)
        {
            lock (sync)
            {
                Directory.CreateDirectory(vehicleFolder);
                folder = vehicleFolder;
            }
        }

        /// <summary>
        /// The folder the vehicles are kept in; null before Initialize.
        /// </summary>
        public static string Folder
        {
            get { return folder; }
        }

        /// <summary>
        /// Every stored vehicle, in the order of their file names.
        /// </summary>
        public static List<VehicleInformation> GetAll()
        {
            lock (sync)
            {
                List<VehicleInformation> vehicles = new List<VehicleInformation>();
                if (folder == null)
                {
                    return vehicles;
                }
                foreach (string file in Directory.GetFiles(folder, "*" + FileExtension).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    vehicles.Add(Read(file));
                }
                return vehicles;
            }
        }

        /// <summary>
        /// The stored vehicle with the VIN; null when none is stored.
        /// </summary>
        public static VehicleInformation FindByVin(string vin)
        {
            if (string.IsNullOrEmpty(vin))
            {
                return null;
            }
            return GetAll().FirstOrDefault(v => string.Equals(v.Vin, vin, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Stores the vehicle, replacing what was stored under the same name.
        /// </summary>
        public static void Save(VehicleInformation vehicle)
        {
            lock (sync)
            {
                RequireFolder();
                Write(vehicle, GetPath(vehicle));
            }
        }

        /// <summary>
        /// Removes the stored vehicle; nothing happens when it isn't stored.
        /// </summary>
        public static void Delete(VehicleInformation vehicle)
        {
            lock (sync)
            {
                RequireFolder();
                File.Delete(GetPath(vehicle));
            }
        }

        /// <summary>
        /// True when the vehicle is stored but what is stored of it is partial: the make, model
        /// or year is missing, so the user still has to fill them in.
        /// </summary>
        public static bool ContainsPartialContents(VehicleInformation vehicle)
        {
            lock (sync)
            {
                if (folder == null || !File.Exists(GetPath(vehicle)))
                {
                    return false;
                }
                VehicleInformation stored = Read(GetPath(vehicle));
                return string.IsNullOrEmpty(stored.Make) || string.IsNullOrEmpty(stored.Model) || stored.Year <= 0;
            }
        }

        private static void RequireFolder()
        {
            if (folder == null)
            {
                throw new InvalidOperationException("VehicleStore.Initialize");
            }
        }

        private static string GetPath(VehicleInformation vehicle)
        {
            string name = vehicle.FolderName;
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("vehicle");
            }
            return Path.Combine(folder, name + FileExtension);
        }

        private static void Write(VehicleInformation vehicle, string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                WriteXml(writer, vehicle);
            }
        }

        /// <summary>
        /// Writes the vehicle as an element of its own, as its file holds it.
        /// </summary>
        internal static void WriteXml(XmlWriter writer, VehicleInformation vehicle)
        {
            writer.WriteStartElement("Vehicle");
            WriteText(writer, "Vin", vehicle.Vin);
            WriteText(writer, "Name", vehicle.Name);
            WriteText(writer, "Make", vehicle.Make);
            WriteText(writer, "Model", vehicle.Model);
            WriteText(writer, "Year", vehicle.Year.ToString(CultureInfo.InvariantCulture));
            WriteText(writer, "Engine", vehicle.Engine);
            WriteText(writer, "Protocol", vehicle.Protocol.ToString());
            WriteText(writer, "Addressing", vehicle.Addressing);
            WriteList(writer, "Ecus", vehicle.GetEcus());
            WriteList(writer, "CalibrationIds", vehicle.GetCalibrationId());
            WriteList(writer, "SoftwareIds", vehicle.GetSoftwareId());
            WriteList(writer, "VerificationNumbers", vehicle.GetVerificationNumber());
            writer.WriteEndElement();
        }

        private static VehicleInformation Read(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            return ReadXml(document.DocumentElement);
        }

        /// <summary>
        /// Reads a vehicle that WriteXml wrote into the element.
        /// </summary>
        internal static VehicleInformation ReadXml(XmlElement root)
        {
            VehicleInformation vehicle = new VehicleInformation();
            vehicle.Vin = ReadText(root, "Vin");
            vehicle.Name = ReadText(root, "Name");
            vehicle.Make = ReadText(root, "Make");
            vehicle.Model = ReadText(root, "Model");
            int year;
            vehicle.Year = int.TryParse(ReadText(root, "Year"), NumberStyles.Integer, CultureInfo.InvariantCulture, out year) ? year : 0;
            vehicle.Engine = ReadText(root, "Engine");
            Core.Protocol protocol;
            vehicle.Protocol = Enum.TryParse(ReadText(root, "Protocol"), out protocol) ? protocol : Core.Protocol.Auto;
            vehicle.Addressing = ReadText(root, "Addressing");
            vehicle.SetEcus(ReadList(root, "Ecus"));
            vehicle.SetCalibrationId(ReadList(root, "CalibrationIds"));
            vehicle.SetSoftwareId(ReadList(root, "SoftwareIds"));
            vehicle.SetVerificationNumber(ReadList(root, "VerificationNumbers"));
            return vehicle;
        }

        private static void WriteText(XmlWriter writer, string name, string value)
        {
            if (value != null)
            {
                writer.WriteElementString(name, value);
            }
        }

        private static void WriteList(XmlWriter writer, string name, List<string> values)
        {
            writer.WriteStartElement(name);
            foreach (string value in values)
            {
                writer.WriteElementString("Item", value ?? string.Empty);
            }
            writer.WriteEndElement();
        }

        private static string ReadText(XmlElement root, string name)
        {
            XmlNode node = root.SelectSingleNode(name);
            return node != null ? node.InnerText : null;
        }

        private static List<string> ReadList(XmlElement root, string name)
        {
            List<string> values = new List<string>();
            XmlNode node = root.SelectSingleNode(name);
            if (node != null)
            {
                foreach (XmlNode item in node.SelectNodes("Item"))
                {
                    values.Add(item.InnerText);
                }
            }
            return values;
        }
    }
}
