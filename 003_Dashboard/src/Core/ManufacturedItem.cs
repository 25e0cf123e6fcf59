using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Core
{
    /// <summary>
    /// A user-defined PID of the catalogue, which one maker defines; the catalogue knows it by its
    /// name and maker. It is read by sending its mode and PID number to its module, and its value
    /// is worked out from the reply's data bytes by its equation (in metric units; English units
    /// are metric times the scale factor plus the offset).
    /// </summary>
    public class ManufacturedItem : BrowseItem
    {
        private const string RootElement = "UserDefinedPID";

        private string manufacturer;
        private ItemCatalog catalog;
        private UnitNames unitNames;
        private AxisRange range;
        private double scale;
        private double offset;
        private string module;
        private string mode;
        private string pidNumber;
        private PidEquation equation;
        private string notes;
        private readonly PidIdentifier id;

        public ManufacturedItem(string name, string description, string category, string manufacturer, ItemCatalog catalog, UnitNames unitNames, AxisRange range, double scale, double offset, string module, string mode, string pidNumber, PidEquation equation, string notes, PidIdentifier id, UpdateFrequency priority)
            : base(id.GetValue(), name, description, category, unitNames.Metric)
        {
            this.manufacturer = manufacturer;
            this.catalog = catalog;
            this.unitNames = unitNames;
            this.range = range;
            this.scale = scale;
            this.offset = offset;
            this.module = module ?? string.Empty;
            this.mode = mode;
            this.pidNumber = pidNumber;
            this.equation = equation;
            this.notes = notes ?? string.Empty;
            this.id = id;
            SetUpdateRate(priority);
        }

        public override string Manufacturer
        {
            get { return manufacturer; }
        }

        public override AxisRange DefaultRange
        {
            get { return range; }
        }

        /// <summary>
        /// The catalogue the PID belongs to, which resolves the PIDs its equation refers to.
        /// </summary>
        public ItemCatalog Catalog
        {
            get { return catalog; }
        }

        /// <summary>
        /// A copy of the PID, with the same identifier, to edit without changing the original.
        /// </summary>
        public ManufacturedItem Copy()
        {
            return new ManufacturedItem(Name, Description(), Category, manufacturer, catalog, unitNames, range.Clone(), scale, offset, module, mode, pidNumber, equation, notes, id, GetUpdateRate());
        }

        /// <summary>
        /// The maker that defines the PID.
        /// </summary>
        public string GetManufacturer()
        {
            return manufacturer;
        }

        /// <summary>
        /// The factor a metric value is multiplied by to give the English value.
        /// </summary>
        public double GetScale()
        {
            return scale;
        }

        /// <summary>
        /// What is added to the scaled metric value to give the English value.
        /// </summary>
        public double GetOffset()
        {
            return offset;
        }

        /// <summary>
        /// The module (header, in hex) the request is sent to; empty for the default.
        /// </summary>
        public string GetModule()
        {
            return module;
        }

        /// <summary>
        /// The OBD mode, in hex.
        /// </summary>
        public string GetMode()
        {
            return mode;
        }

        /// <summary>
        /// The PID number, in hex.
        /// </summary>
        public string GetPidNumber()
        {
            return pidNumber;
        }

        /// <summary>
        /// The equation that gives the value from the reply's data bytes.
        /// </summary>
        public PidEquation GetEquation()
        {
            return equation;
        }

        /// <summary>
        /// The user's notes on the PID.
        /// </summary>
        public string GetNotes()
        {
            return notes;
        }

        public override string GetUnitName(StorageDocument document)
        {
            return unitNames.GetName(document);
        }

        public override UnitBounds GetBounds()
        {
            return new UnitBounds(range, ToEnglish);
        }

        public override PidIdentifier GetEquationIdentifier()
        {
            return id;
        }

        /// <summary>
        /// The request: the mode byte followed by the PID number's bytes.
        /// </summary>
        public override RequestFrame SingleFrameRequest
        {
            get { return RequestFrame.FromHex(PadHex(mode) + PadHex(pidNumber)); }
        }

        /// <summary>
        /// The value in English units of a metric value.
        /// </summary>
        public double ToEnglish(double metric)
        {
            return metric * scale + offset;
        }

        /// <summary>
        /// Takes every value of another PID but the name and identifier.
        /// </summary>
        public override void SetValues(BrowseItem other)
        {
            base.SetValues(other);
            ManufacturedItem item = other as ManufacturedItem;
            if (item != null)
            {
                manufacturer = item.manufacturer;
                unitNames = item.unitNames;
                range = item.range;
                scale = item.scale;
                offset = item.offset;
                module = item.module;
                mode = item.mode;
                pidNumber = item.pidNumber;
                equation = item.equation;
                notes = item.notes;
                SetUpdateRate(item.GetUpdateRate());
            }
        }

        /// <summary>
        /// Whether the text is a module: empty (the default module) or a header of one to eight
        /// hex digits.
        /// </summary>
        public static bool IsModule(string text)
        {
            return text != null && (text.Trim().Length == 0 || (text.Trim().Length <= 8 && IsHex(text.Trim())));
        }

        /// <summary>
        /// Whether the text is a mode: one or two hex digits.
        /// </summary>
        public static bool IsMode(string text)
        {
            return text != null && text.Trim().Length > 0 && text.Trim().Length <= 2 && IsHex(text.Trim());
        }

        /// <summary>
        /// A copy of the PID that belongs to the catalogue; null for a PID that is not a
        /// user-defined one.
        /// </summary>
        public static ManufacturedItem Create(PidCodepoint pid, ItemCatalog catalog)
        {
            ManufacturedItem item = pid as ManufacturedItem;
            if (item == null)
            {
                return null;
            }
            ManufacturedItem copy = item.Copy();
            copy.catalog = catalog;
            return copy;
        }

        /// <summary>
        /// The predefined PIDs the program ships: the PID files in its PIDs folder.
        /// </summary>
        public static IEnumerable<ManufacturedItem> GetPredefinedPids()
        {
            return PredefinedPidFactory.Create(GetPredefinedIds());
        }

        /// <summary>
        /// Writes the PID as a document of its own.
        /// </summary>
        public void Save(string file)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                CultureInfo culture = CultureInfo.InvariantCulture;
                writer.WriteStartElement(RootElement);
                writer.WriteElementString("Id", id.GetValue());
                writer.WriteElementString("Name", Name);
                writer.WriteElementString("Description", Description());
                writer.WriteElementString("Category", Category ?? string.Empty);
                writer.WriteElementString("Manufacturer", manufacturer ?? string.Empty);
                writer.WriteElementString("MetricUnits", unitNames.Metric);
                writer.WriteElementString("EnglishUnits", unitNames.English);
                writer.WriteStartElement("Range");
                range.WriteXml(writer, culture);
                writer.WriteEndElement();
                writer.WriteElementString("Scale", scale.ToString("R", culture));
                writer.WriteElementString("Offset", offset.ToString("R", culture));
                writer.WriteElementString("Module", module);
                writer.WriteElementString("Mode", mode);
                writer.WriteElementString("PID", pidNumber);
                writer.WriteElementString("Equation", equation.GetText());
                writer.WriteElementString("Notes", notes);
                writer.WriteElementString("Priority", GetUpdateRate().ToString());
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// The PID a file holds; null when the file holds none.
        /// </summary>
        public static ManufacturedItem Load(string file, ItemCatalog catalog)
        {
            return Load(file, catalog, false);
        }

        /// <summary>
        /// The PID a file holds, as a predefined PID where the file is one the program ships; null
        /// when the file holds none.
        /// </summary>
        internal static ManufacturedItem Load(string file, ItemCatalog catalog, bool predefined)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(file);
            }
            catch (XmlException)
            {
                return null;
            }
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != RootElement)
            {
                return null;
            }
            CultureInfo culture = CultureInfo.InvariantCulture;
            UnitNames unitNames = new UnitNames(Text(root, "MetricUnits"), Text(root, "EnglishUnits"));
            AxisRange range = AxisRange.FromXml(root["Range"], culture);
            double scale = double.Parse(Text(root, "Scale"), culture);
            double offset = double.Parse(Text(root, "Offset"), culture);
            PidEquation equation = PidEquation.Parse(Text(root, "Equation"));
            PidIdentifier id = PidIdentifier.Parse(Text(root, "Id"));
            UpdateFrequency priority = (UpdateFrequency)Enum.Parse(typeof(UpdateFrequency), Text(root, "Priority"));
            if (predefined)
            {
                return new PredefinedPid(Text(root, "Name"), Text(root, "Description"), Text(root, "Category"), Text(root, "Manufacturer"), catalog,
                    unitNames, range, scale, offset, Text(root, "Module"), Text(root, "Mode"), Text(root, "PID"), equation, Text(root, "Notes"), id, priority);
            }
            return new ManufacturedItem(Text(root, "Name"), Text(root, "Description"), Text(root, "Category"), Text(root, "Manufacturer"), catalog,
                unitNames, range, scale, offset, Text(root, "Module"), Text(root, "Mode"), Text(root, "PID"), equation, Text(root, "Notes"), id, priority);
        }

        private static string Text(XmlElement root, string name)
        {
            XmlElement element = root[name];
            return element == null ? string.Empty : element.InnerText;
        }

        private static string PadHex(string hex)
        {
            string digits = (hex ?? string.Empty).Trim();
            return digits.Length % 2 == 0 ? digits : "0" + digits;
        }

        private static bool IsHex(string text)
        {
            foreach (char c in text)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
