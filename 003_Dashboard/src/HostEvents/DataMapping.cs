using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using Core;

namespace HostEvents
{
    /// <summary>
    /// Maps a data source (PID) to a displayed value. Each kind of mapping names its own XML
    /// element and writes its own content.
    /// </summary>
    public abstract class DataMapping
    {
        /// <summary>
        /// The name of the XML element the mapping is stored under.
        /// </summary>
        public abstract string ElementName { get; }

        public abstract void WriteContent(XmlWriter writer, CultureInfo uiCulture);

        public abstract DataMapping Clone();

        /// <summary>
        /// The unit label of the mapped value in the units the document sets.
        /// </summary>
        public abstract string GetTextFor(StorageDocument document);

        public abstract PidCodepoint[] GetChildren();

        private static readonly Dictionary<string, MappingDescriptor> descriptors = new Dictionary<string, MappingDescriptor>();

        /// <summary>
        /// Makes a kind of mapping readable. A later descriptor for the same element name replaces
        /// the earlier one.
        /// </summary>
        public static void Register(MappingDescriptor descriptor)
        {
            lock (descriptors)
            {
                descriptors[descriptor.ElementName] = descriptor;
            }
        }

        /// <summary>
        /// Writes the mapping as an element named by its kind, holding the kind's own content.
        /// </summary>
        public static void WriteXml(DataMapping mapping, XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(mapping.ElementName);
            mapping.WriteContent(writer, culture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the mapping stored inside the node: the first child element whose name a
        /// registered kind claims. Returns null when the node is missing, holds no such element,
        /// or the kind cannot rebuild it.
        /// </summary>
        public static DataMapping ReadXml(XmlNode node, CultureInfo culture)
        {
            if (node == null)
            {
                return null;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                MappingDescriptor descriptor;
                lock (descriptors)
                {
                    descriptors.TryGetValue(child.Name, out descriptor);
                }
                if (descriptor != null)
                {
                    return descriptor.Read(child, culture);
                }
            }
            return null;
        }

        /// <summary>
        /// The name of the mapped value.
        /// </summary>
        public abstract string GetName();

        /// <summary>
        /// The name of the mapped value while the adapter speaks the given protocol; every kind of
        /// mapping here is named the same in each protocol.
        /// </summary>
        public string GetName(Core.Protocol protocol)
        {
            return GetName();
        }

        /// <summary>
        /// The name of the mapped value in the metric or the English unit system; a kind whose name
        /// names its unit overrides this.
        /// </summary>
        public virtual string Name(bool metric)
        {
            return GetName();
        }

        /// <summary>
        /// The unit label of the mapped value in the unit system: metric base units, or the English
        /// unit of each category.
        /// </summary>
        public string GetUnits(Dashboard.Unit unitSystem)
        {
            return GetTextFor(unitSystem == Dashboard.Unit.Imperial
                ? StorageDocument.CreateEnglishDefaults()
                : StorageDocument.CreateMetricDefaults());
        }

        /// <summary>
        /// The module the mapped value comes from; empty for a value no module names.
        /// </summary>
        public virtual string GetModule()
        {
            return string.Empty;
        }

        /// <summary>
        /// True when the other mapping shows the same value.
        /// </summary>
        public abstract bool Matches(DataMapping other);

        public abstract string GetDescription();

        /// <summary>
        /// Clears what the mapping gathered from the values it received; a mapping that keeps no
        /// state of its own has nothing to clear.
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// Lets go of the display options the mapping's values were gathered in, when they
        /// change: what it gathered is cleared.
        /// </summary>
        public void UnsubscribeDisplayOptions()
        {
            Reset();
        }
    }
}
