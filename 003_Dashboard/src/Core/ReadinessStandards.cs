using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Core
{
    /// <summary>
    /// The emissions readiness standards the user can choose from: the built-in one, or those
    /// loaded from the standards file, with additions and removals saved back to it.
    /// </summary>
    public static class ReadinessStandards
    {
        private const string RootElementName = "Standards";
        private const string StandardElementName = "Standard";

        private static readonly object syncRoot = new object();
        private static List<ModuleInfo> standards = CreateBuiltIn();

        private static List<ModuleInfo> CreateBuiltIn()
        {
            // The same standard the editor offers for a new entry: no required monitors and two
            // incomplete monitors allowed.
            List<ModuleInfo> builtIn = new List<ModuleInfo>();
            builtIn.Add(new ModuleInfo(global::App.PayloadLoader.dkb(), String.Empty, global::App.PayloadLoader.dda(), false, false, false, false, false, false, 2));
            return builtIn;
        }

        /// <summary>
        /// The standards, in order.
        /// </summary>
        public static ModuleInfo[] GetAll()
        {
            lock (syncRoot)
                return standards.ToArray();
        }

        /// <summary>
        /// The standards whose name is the given one.
        /// </summary>
        public static ModuleInfo[] FindByName(string name)
        {
            lock (syncRoot)
                return standards.FindAll(delegate(ModuleInfo s) { return s.GetName() == name; }).ToArray();
        }

        /// <summary>
        /// Goes back to the built-in standards.
        /// </summary>
        public static void Reset()
        {
            lock (syncRoot)
                standards = CreateBuiltIn();
        }

        /// <summary>
        /// Adds the standard, replacing one of the same name.
        /// </summary>
        public static void Add(ModuleInfo standard)
        {
            lock (syncRoot)
            {
                int index = standards.FindIndex(delegate(ModuleInfo s) { return s.GetName() == standard.GetName(); });
                if (index >= 0)
                    standards[index] = standard;
                else
                    standards.Add(standard);
            }
        }

        /// <summary>
        /// Removes the standard; one that is not held is ignored.
        /// </summary>
        public static void Remove(ModuleInfo standard)
        {
            lock (syncRoot)
                standards.Remove(standard);
        }

        /// <summary>
        /// Replaces the standards by those of the file.
        /// </summary>
        public static void Load(string filePath)
        {
            List<ModuleInfo> loaded = new List<ModuleInfo>();
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fs);

                XmlNode root = Support.XmlNodeLocator.FindNode(RootElementName, doc.ChildNodes);
                if (root == null)
                    throw new InvalidDataException(filePath);

                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.Name == StandardElementName)
                        loaded.Add(ModuleInfo.ReadXml(node, CultureInfo.InvariantCulture));
                }
            }

            lock (syncRoot)
                standards = loaded;
        }

        /// <summary>
        /// Writes the standards to the file.
        /// </summary>
        public static void Save(string filePath)
        {
            ModuleInfo[] current = GetAll();
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.WriteStartDocument();
                writer.WriteStartElement(RootElementName);
                foreach (ModuleInfo standard in current)
                    standard.WriteXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
                writer.Close();
            }
        }
    }
}
