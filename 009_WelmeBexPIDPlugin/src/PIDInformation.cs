/*
 * Describes one readable value: its name, manufacturer, priority, unit labels, metric bounds and
 * converters between the two unit systems. ToXml writes six text elements to a writer the caller
 * holds open, and FromXml reads those same six child elements back from a node. Converters and
 * bounds are not written, so an object rebuilt by FromXml has them null. Neither method uses its
 * culture argument.
 */
using System.Xml;

namespace WelmeBex.PIDPlugin
{
    public class PIDInformation
    {
        public PIDInformation(string name, string manufacturer, PIDPluginPriority priority, UnitConverter metricToEnglishConverter, UnitConverter englishToMetricConverter, string unitsMetric, string unitsEnglish, Bounds boundsMetric, string uniqueId)
        {
            Name = name;
            Manufacturer = manufacturer;
            Priority = priority;
            MetricToEnglishConverter = metricToEnglishConverter;
            EnglishToMetricConverter = englishToMetricConverter;
            UnitsMetric = unitsMetric;
            UnitsEnglish = unitsEnglish;
            BoundsMetric = boundsMetric;
            UniqueId = uniqueId;
        }

        public string Name { get; private set; }

        public string Manufacturer { get; private set; }

        public PIDPluginPriority Priority { get; private set; }

        public string UnitsMetric { get; private set; }

        public string UnitsEnglish { get; private set; }

        public UnitConverter EnglishToMetricConverter { get; private set; }

        public UnitConverter MetricToEnglishConverter { get; private set; }

        public Bounds BoundsMetric { get; private set; }

        public string UniqueId { get; private set; }

        /// <summary>
        /// Writes sibling elements only, so the caller must open and close the enclosing element
        /// around them.
        /// </summary>
        public void ToXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
        {
            writer.WriteStartElement("Name");
            writer.WriteString(this.Name);
            writer.WriteEndElement();

            writer.WriteStartElement("Manufacturer");
            writer.WriteString(this.Manufacturer);
            writer.WriteEndElement();

            // Priority is written by its enum name, e.g. MediumHigh, which Enum.Parse in FromXml
            // turns back into the same value.
            writer.WriteStartElement("Priority");
            writer.WriteString(this.Priority.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("UnitsMetric");
            writer.WriteString(this.UnitsMetric);
            writer.WriteEndElement();

            writer.WriteStartElement("UnitsEnglish");
            writer.WriteString(this.UnitsEnglish);
            writer.WriteEndElement();

            writer.WriteStartElement("UniqueId");
            writer.WriteString(this.UniqueId);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The indexer returns null for a missing child, so reading InnerText then throws
        /// NullReferenceException, and a priority name that is not defined makes Enum.Parse throw.
        /// </summary>
        public static PIDInformation FromXml(System.Xml.XmlNode xmlNode, System.Globalization.CultureInfo cultureInfo)
        {
            return new PIDInformation(
                name: xmlNode["Name"].InnerText,
                manufacturer: xmlNode["Manufacturer"].InnerText,
                priority: (PIDPluginPriority)System.Enum.Parse(typeof(PIDPluginPriority), xmlNode["Priority"].InnerText),
                metricToEnglishConverter: null,
                englishToMetricConverter: null,
                unitsMetric: xmlNode["UnitsMetric"].InnerText,
                unitsEnglish: xmlNode["UnitsEnglish"].InnerText,
                boundsMetric: null,
                uniqueId: xmlNode["UniqueId"].InnerText
            );
        }
    }
}
