using System;
using System.Globalization;
using System.Xml;

using App;
using Core;

namespace HostEvents
{
    /// <summary>
    /// A value source bound to one PID.
    /// </summary>
    public class BoundValueSource : DataMapping
    {
        /// <summary>
        /// The element a plain bound source is stored under; the list and plug-in kinds derived
        /// from it store under their own names.
        /// </summary>
        private const string BoundElementName = "BoundValueSource";

        private readonly PidCodepoint pid;

        public BoundValueSource(PidCodepoint pid)
        {
            this.pid = pid;
        }

        public PidCodepoint GetPid()
        {
            return pid;
        }

        /// <summary>
        /// The bound PID's unit label in the units the document sets.
        /// </summary>
        public override string GetTextFor(StorageDocument document)
        {
            return document.GetUnitLabel(pid.GetUnits());
        }

        public override string ElementName
        {
            get { return BoundElementName; }
        }

        /// <summary>
        /// Writes the bound PID inside a PID element, as the list entries do.
        /// </summary>
        public override void WriteContent(XmlWriter writer, CultureInfo uiCulture)
        {
            writer.WriteStartElement(PayloadLoader.PidKey());
            pid.WriteXml(writer, uiCulture);
            writer.WriteEndElement();
        }

        public override DataMapping Clone()
        {
            return new BoundValueSource(pid);
        }

        public override PidCodepoint[] GetChildren()
        {
            return new PidCodepoint[] { pid };
        }

        public override string ToString()
        {
            return pid.ToString();
        }

        /// <summary>
        /// Reads a plain bound source back from its element.
        /// </summary>
        public static MappingDescriptor CreateDescriptor()
        {
            return new MappingDescriptor(BoundElementName, new Func<XmlNode, CultureInfo, DataMapping>(ReadItem));
        }

        private static DataMapping ReadItem(XmlNode node, CultureInfo uiCulture)
        {
            return new BoundValueSource((PidCodepoint)PidCodepoint.FromXml(node[PayloadLoader.PidKey()], uiCulture));
        }

        public override string GetName()
        {
            return pid.Name;
        }

        /// <summary>
        /// The maker of a manufacturer PID; empty for a generic PID.
        /// </summary>
        public override string GetModule()
        {
            return pid.Manufacturer ?? string.Empty;
        }

        /// <summary>
        /// True for a bound source of the same PID.
        /// </summary>
        public override bool Matches(DataMapping other)
        {
            BoundValueSource bound = other as BoundValueSource;
            return bound != null && pid.Matches(bound.pid);
        }

        public override string GetDescription()
        {
            return pid.Description();
        }
    }
}
