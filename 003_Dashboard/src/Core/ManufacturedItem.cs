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
        private __nfd0ed955d4d10d2c1e892376 equation;
        private string notes;
        private readonly __nc3cc23dd4a7202e19f344b6a id;

        public ManufacturedItem(string name, string description, string category, string manufacturer, ItemCatalog catalog, UnitNames unitNames, AxisRange range, double scale, double offset, string module, string mode, string pidNumber, __nfd0ed955d4d10d2c1e892376 equation, string notes, __nc3cc23dd4a7202e19f344b6a id, UpdateFrequency priority)
            : base(id.__n79cf34b187cf095e3735e2f8(), name, description, category, unitNames.Metric)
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
        public ManufacturedItem __nfaed07d98482fa52db5fdef1()
        {
            return new ManufacturedItem(Name, Description(), Category, manufacturer, catalog, unitNames, range.Clone(), scale, offset, module, mode, pidNumber, equation, notes, id, GetUpdateRate());
        }

        /// <summary>
        /// The maker that defines the PID.
        /// </summary>
        public string __n2de7125d2e5be127f194b3c7()
        {
            return manufacturer;
        }

        /// <summary>
        /// The factor a metric value is multiplied by to give the English value.
        /// </summary>
        public double __n57e6f3b58177d11d60fac887()
        {
            return scale;
        }

        /// <summary>
        /// What is added to the scaled metric value to give the English value.
        /// </summary>
        public double __n9902303c3854658f275e5011()
        {
            return offset;
        }

        /// <summary>
        /// The module (header, in hex) the request is sent to; empty for the default.
        /// </summary>
        public string __n2c1b979b47ed73c42edcedec()
        {
            return module;
        }

        /// <summary>
        /// The OBD mode, in hex.
        /// </summary>
        public string __nb2fdc5b479aec0efd50bbc77()
        {
            return mode;
        }

        /// <summary>
        /// The PID number, in hex.
        /// </summary>
        public string __n8ed074399be646d1b7738eac()
        {
            return pidNumber;
        }

        /// <summary>
        /// The equation that gives the value from the reply's data bytes.
        /// </summary>
        public __nfd0ed955d4d10d2c1e892376 __nb1c2af9f9f35078c9e8375f3()
        {
            return equation;
        }

        /// <summary>
        /// The user's notes on the PID.
        /// </summary>
        public string __n286941ae1ed69edef6db9229()
        {
            return notes;
        }

        public override string __na873faef31815a1fd3c7d02d(StorageDocument document)
        {
            return unitNames.GetName(document);
        }

        public override UnitBounds __ncc39ed14bb60dea5b2f126c9()
        {
            return new UnitBounds(range, ToEnglish);
        }

        public override __nc3cc23dd4a7202e19f344b6a __n17564af7f02d007fde572f14()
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
        public static bool __n6150db03afcc4497a54d4746(string text)
        {
            return text != null && (text.Trim().Length == 0 || (text.Trim().Length <= 8 && IsHex(text.Trim())));
        }

        /// <summary>
        /// Whether the text is a mode: one or two hex digits.
        /// </summary>
        public static bool __ne52173ad368edee11df41c91(string text)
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
            ManufacturedItem copy = item.__nfaed07d98482fa52db5fdef1();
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
                writer.WriteElementString("Id", id.__n79cf34b187cf095e3735e2f8());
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
                writer.WriteElementString("Equation", equation.__n04b2e8f0dd0d86f551fa96df());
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
            __nfd0ed955d4d10d2c1e892376 equation = __nfd0ed955d4d10d2c1e892376.__nad4f2d7c9bfd1f27511c5d28(Text(root, "Equation"));
            __nc3cc23dd4a7202e19f344b6a id = __nc3cc23dd4a7202e19f344b6a.Parse(Text(root, "Id"));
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
