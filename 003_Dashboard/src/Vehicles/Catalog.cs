using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Core;

namespace Vehicles
{
    /// <summary>
    /// The vehicle catalog: the models whose diagnostic networks are known, by make, model and
    /// year, with the modules each network holds. It is read from the catalog file in the data
    /// folder; without that file no model is known and connecting stays plain OBD-II.
    /// </summary>
    public class Catalog
    {
        internal const string FileName = "VehicleCatalog.xml";

        private static readonly Catalog instance = new Catalog();
        private readonly object sync = new object();
        private Dictionary<string, List<XmlElement>> models = new Dictionary<string, List<XmlElement>>(StringComparer.OrdinalIgnoreCase);

        public static Catalog Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Reads the catalog file of the data folder; a missing file leaves the catalog empty.
        /// </summary>
        public void Initialize(string dataDirectory)
        {
            Dictionary<string, List<XmlElement>> read = new Dictionary<string, List<XmlElement>>(StringComparer.OrdinalIgnoreCase);
            string path = Path.Combine(dataDirectory, FileName);
            if (File.Exists(path))
            {
                XmlDocument document = new XmlDocument();
                document.Load(path);
                foreach (XmlElement model in document.DocumentElement.SelectNodes("Model"))
                {
                    string key = string.Format("{0}|{1}|{2}", model.GetAttribute("Make"), model.GetAttribute("Model"), model.GetAttribute("Year"));
                    List<XmlElement> networks = new List<XmlElement>();
                    foreach (XmlElement network in model.SelectNodes("Network"))
                    {
                        networks.Add(network);
                    }
                    read[key] = networks;
                }
            }
            lock (sync)
            {
                models = read;
            }
        }

        /// <summary>
        /// True when the catalog knows the model's networks (key as VehicleProfile.GetModelKey).
        /// </summary>
        public bool IsSupported(string modelKey)
        {
            lock (sync)
            {
                return modelKey != null && models.ContainsKey(modelKey);
            }
        }

        /// <summary>
        /// The model's networks as the catalog lists them, none of them scanned; empty for a
        /// model the catalog doesn't know.
        /// </summary>
        public List<VehicleData.Vehicle> GetNetworks(string modelKey)
        {
            List<VehicleData.Vehicle> networks = new List<VehicleData.Vehicle>();
            lock (sync)
            {
                List<XmlElement> elements;
                if (modelKey != null && models.TryGetValue(modelKey, out elements))
                {
                    foreach (XmlElement element in elements)
                    {
                        networks.Add(ReadNetwork(element, false));
                    }
                }
            }
            return networks;
        }

        /// <summary>
        /// Reads a network element: its name, make, session and read-all flags, its modules
        /// (name, request and response header in hex) and its warnings.
        /// </summary>
        internal static VehicleData.Vehicle ReadNetwork(XmlElement element, bool scanned)
        {
            List<ObdMonitor> modules = new List<ObdMonitor>();
            foreach (XmlElement module in element.SelectNodes("Module"))
            {
                modules.Add(new ObdMonitor(module.GetAttribute("Name"),
                    int.Parse(module.GetAttribute("Request"), NumberStyles.HexNumber, CultureInfo.InvariantCulture),
                    int.Parse(module.GetAttribute("Response"), NumberStyles.HexNumber, CultureInfo.InvariantCulture)));
            }
            List<string> warnings = new List<string>();
            foreach (XmlElement warning in element.SelectNodes("Warning"))
            {
                warnings.Add(warning.InnerText);
            }
            return new VehicleData.Vehicle(element.GetAttribute("Name"), element.GetAttribute("Make"),
                element.GetAttribute("Elevated") == "true", element.GetAttribute("ReadAll") == "true", modules, scanned, warnings);
        }

        /// <summary>
        /// Writes a network as ReadNetwork reads it.
        /// </summary>
        internal static void WriteNetwork(XmlWriter writer, VehicleData.Vehicle network)
        {
            writer.WriteStartElement("Network");
            writer.WriteAttributeString("Name", network.GetName() ?? string.Empty);
            writer.WriteAttributeString("Make", network.GetMake() ?? string.Empty);
            writer.WriteAttributeString("Elevated", network.RequiresElevatedSession() ? "true" : "false");
            writer.WriteAttributeString("ReadAll", network.UsesScanMonitors() ? "true" : "false");
            foreach (ObdMonitor module in network.GetMonitors())
            {
                writer.WriteStartElement("Module");
                writer.WriteAttributeString("Name", module.Name ?? string.Empty);
                writer.WriteAttributeString("Request", module.RequestHeader.ToString("X3", CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Response", module.ResponseHeader.ToString("X3", CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            foreach (string warning in network.GetWarnings())
            {
                writer.WriteElementString("Warning", warning);
            }
            writer.WriteEndElement();
        }
    }
}
