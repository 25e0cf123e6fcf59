using System;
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

        public abstract string GetTextFor(StorageDocument document);

        public abstract PidCodepoint[] GetChildren();

        /// <summary>
        /// The known kinds of mapping, by the element name they are stored under.
        /// </summary>
        protected static readonly System.Collections.Generic.Dictionary<string, MappingDescriptor> descriptors = new System.Collections.Generic.Dictionary<string, MappingDescriptor>();

        /// <summary>
        /// Makes a kind of mapping known, so that stored mappings of that kind can be read. A later
        /// registration under the same element name replaces the earlier one.
        /// </summary>
        public static void Register(MappingDescriptor descriptor)
        {
            lock (descriptors)
            {
                descriptors[descriptor.ElementName] = descriptor;
            }
        }
    }
}
