using System;
using System.Globalization;
using System.Xml;

namespace HostEvents
{
    /// <summary>
    /// Describes a kind of mapping: the XML element it is stored under and how to read one back
    /// from that element.
    /// </summary>
    public class MappingDescriptor
    {
        private readonly string elementName;
        private readonly Func<XmlNode, CultureInfo, DataMapping> reader;

        public MappingDescriptor(string elementName, Func<XmlNode, CultureInfo, DataMapping> reader)
        {
            this.elementName = elementName;
            this.reader = reader;
        }

        public string ElementName
        {
            get { return elementName; }
        }

        public DataMapping Read(XmlNode node, CultureInfo culture)
        {
            return reader(node, culture);
        }
    }
}
