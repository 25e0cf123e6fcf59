using System;
using System.Globalization;
using System.Xml;

namespace HostEvents
{
    /// <summary>
    /// Describes a kind of mapping: the XML element it is stored under and the method that reads
    /// one back from such an element.
    /// </summary>
    public class MappingDescriptor
    {
        public MappingDescriptor(string elementName, Func<XmlNode, CultureInfo, DataMapping> reader)
        {
            this.ElementName = elementName;
            this.Reader = reader;
        }

        public string ElementName { get; private set; }

        public Func<XmlNode, CultureInfo, DataMapping> Reader { get; private set; }
    }
}
