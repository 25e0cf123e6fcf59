/*
 * Stores a catalog browse item as a bound value source that writes itself to XML and is rebuilt
 * from XML through the descriptor's ReadItem reader. Reading prefers a catalog key and falls back
 * to an embedded PID element resolved against the item catalog.
 */
using System;
using System.Globalization;
using System.Xml;
using App;
using Core;
using HostEvents;

namespace Dashboard
{
    public class PidListItem : BoundValueSource
    {
        private static readonly string itemName;

        public override string ElementName { get { return itemName; } }

        static PidListItem()
        {
            // The element name is fetched once for the type and shared by ElementName and
            // Descriptor.
            itemName = PayloadLoader.ListItemName();
        }

        public static MappingDescriptor Descriptor
        {
            get { return new MappingDescriptor(itemName, new Func<XmlNode, CultureInfo, DataMapping>(ReadItem)); }
        }

        public PidListItem(BrowseItem pid)
            : base(pid)
        {

        }

        public override void WriteContent(System.Xml.XmlWriter writer, System.Globalization.CultureInfo uiCulture)
        {
            writer.WriteStartElement(PayloadLoader.PidKey());
            GetPid().WriteXml(writer, uiCulture);
            writer.WriteEndElement();
        }

        public static PidListItem ReadItem(System.Xml.XmlNode node, System.Globalization.CultureInfo uiCulture)
        {
            // A catalog key element wins over a PID element; WriteContent only writes the PID
            // element, so items saved here are read back through Resolve.
            BrowseItem cleanSource = node[PayloadLoader.CatalogKey()] != null
        ? ItemCatalog.FindByKey(node[PayloadLoader.CatalogKey()].InnerText)
        : ItemCatalog.Resolve((BrowseItem)PidCodepoint.FromXml(node[PayloadLoader.PidKey()], uiCulture));

            // An item missing from the catalog yields null instead of an item.
            if (cleanSource == null)
            {
                return null;
            }

            return new PidListItem(cleanSource);
        }

        public override DataMapping Clone()
        {
            return new PidListItem((BrowseItem)GetPid());
        }

        public override PidCodepoint[] GetChildren()
        {
            BrowseItem pid = (BrowseItem)GetPid();
            // Only manufactured items list themselves as a child; all others report none.
            if (pid is ManufacturedItem)
            {
                return new PidCodepoint[] { pid };
            }
            return new PidCodepoint[0];
        }
    }
}
