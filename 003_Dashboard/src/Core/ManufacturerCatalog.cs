using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Core
{
    /// <summary>
    /// The manufacturer PIDs the program ships: the file ManufacturerPIDs.xml in its folder, one
    /// PID element each with its key, name, units, maker and equation. Read when first asked for;
    /// without the file the catalogue is empty.
    /// </summary>
    public class ManufacturerCatalog
    {
        internal static readonly ManufacturerCatalog Instance = new ManufacturerCatalog();

        private const string FileName = "ManufacturerPIDs.xml";

        private ManufacturerPid[] pids;

        private ManufacturerCatalog()
        {
        }

        public ManufacturerPid[] GetAll()
        {
            lock (this)
            {
                if (pids == null)
                {
                    pids = Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName));
                }
                return pids;
            }
        }

        private static ManufacturerPid[] Load(string file)
        {
            List<ManufacturerPid> list = new List<ManufacturerPid>();
            if (!File.Exists(file))
            {
                return list.ToArray();
            }
            XmlDocument document = new XmlDocument();
            document.Load(file);
            foreach (XmlElement element in document.SelectNodes("/ManufacturerPIDs/PID"))
            {
                list.Add(new ManufacturerPid(element.GetAttribute("Key"), element.GetAttribute("Name"), element.GetAttribute("Units"),
                    element.GetAttribute("Manufacturer"), PidEquation.Parse(element.GetAttribute("Equation"))));
            }
            return list.ToArray();
        }
    }
}
