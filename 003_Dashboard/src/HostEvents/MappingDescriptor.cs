using System;
using System.Globalization;
using System.Xml;

namespace HostEvents
{
    /// <summary>
    /// Describes a mapping.
    /// </summary>
    public class MappingDescriptor
    {
        public MappingDescriptor(string elementName, Func<XmlNode, CultureInfo, DataMapping> reader)
        {
            this.ElementName = elementName;
            this.Reader = reader;
        }

        /// <summary>
        /// The XML element the described mapping is stored under.
        /// </summary>
        public string ElementName { get; private set; }

        /// <summary>
        /// Reads a mapping of this kind from its element.
        /// </summary>
        public Func<XmlNode, CultureInfo, DataMapping> Reader { get; private set; }
    }
}
