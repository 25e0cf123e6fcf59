using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// A stored document of settings.
    /// </summary>
    public class StorageDocument
    {
        private readonly Dictionary<MeasurementUnit, UnitOption> units = new Dictionary<MeasurementUnit, UnitOption>();

        /// <summary>
        /// The unit chosen for a category; a category with no choice yet shows its metric base unit.
        /// </summary>
        public UnitOption GetUnit(UnitCategory category)
        {
            UnitOption unit;
            return this.units.TryGetValue(category.GetSettingKey(), out unit) ? unit : category.GetOptions().First();
        }

        /// <summary>
        /// Chooses the unit of a category; true when this changed the choice.
        /// </summary>
        public bool SetUnit(MeasurementUnit key, UnitOption unit)
        {
            UnitOption current;
            if (!this.units.TryGetValue(key, out current))
            {
                // A unit not stored yet shows its category's metric base unit, as GetUnit does.
                current = UnitCategories.GetAll().Where(category => category.GetSettingKey() == key).Select(category => category.GetOptions().First()).FirstOrDefault();
            }
            if (current == unit)
            {
                return false;
            }
            this.units[key] = unit;
            return true;
        }

        /// <summary>
        /// A document with every category set to its metric base unit.
        /// </summary>
        public static StorageDocument CreateMetricDefaults()
        {
            return CreateDefaults(0);
        }

        /// <summary>
        /// A document with every category set to its English unit.
        /// </summary>
        public static StorageDocument CreateEnglishDefaults()
        {
            return CreateDefaults(1);
        }

        private static StorageDocument CreateDefaults(int index)
        {
            var document = new StorageDocument();
            foreach (UnitCategory category in UnitCategories.GetAll())
            {
                document.units[category.GetSettingKey()] = category.GetOptions().ElementAt(index);
            }
            return document;
        }

        private const string DocumentElement = "Units";
        private const string UnitElement = "Unit";
        private const string CategoryAttribute = "Category";

        /// <summary>
        /// The label of the unit this document shows a value in whose metric base unit has the
        /// given label; a label no category starts with is shown as it is.
        /// </summary>
        public string GetUnitLabel(string baseUnits)
        {
            foreach (UnitCategory category in UnitCategories.GetAll())
            {
                if (category.GetOptions().First().GetDisplayName() == baseUnits)
                {
                    return GetUnit(category).GetDisplayName();
                }
            }
            return baseUnits;
        }

        /// <summary>
        /// Starts a document with no unit chosen, so every category shows its metric base unit.
        /// </summary>
        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        /// <summary>
        /// Builds a new document.
        /// </summary>
        public class Builder
        {
            internal Builder()
            {
            }

            public StorageDocument Build()
            {
                return new StorageDocument();
            }
        }

        /// <summary>
        /// Writes each chosen unit as its category's name and the unit's place among the
        /// category's units.
        /// </summary>
        public void Save(string path)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartElement(DocumentElement);
                foreach (UnitCategory category in UnitCategories.GetAll())
                {
                    UnitOption unit;
                    if (this.units.TryGetValue(category.GetSettingKey(), out unit))
                    {
                        writer.WriteStartElement(UnitElement);
                        writer.WriteAttributeString(CategoryAttribute, category.GetSettingKey().ToString());
                        writer.WriteString(category.GetOptions().ToList().IndexOf(unit).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads a document that Save wrote; a category or unit it no longer knows is skipped.
        /// </summary>
        public static StorageDocument Load(string path)
        {
            var document = new StorageDocument();
            var xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(path);
            if (xml.DocumentElement == null)
            {
                return document;
            }
            foreach (XmlNode node in xml.DocumentElement.SelectNodes(UnitElement))
            {
                XmlAttribute name = node.Attributes[CategoryAttribute];
                MeasurementUnit key;
                int index;
                if (name == null || !Enum.TryParse(name.Value, out key)
                    || !int.TryParse(node.InnerText, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out index))
                {
                    continue;
                }
                UnitCategory category = UnitCategories.GetAll().FirstOrDefault(c => c.GetSettingKey() == key);
                if (category != null && index >= 0 && index < category.GetOptions().Count())
                {
                    document.units[key] = category.GetOptions().ElementAt(index);
                }
            }
            return document;
        }
    }
}
