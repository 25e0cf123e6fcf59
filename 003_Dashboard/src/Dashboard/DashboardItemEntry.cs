using System.Globalization;
using System.Xml;

using App;
using Core;
using HostEvents;

namespace Dashboard
{
    /// <summary>
    /// A dashboard data item together with its enabled state.
    /// </summary>
    public class DashboardItemEntry
    {
        /// <summary>
        /// New entries start enabled. TryRead keeps this value when the stored XML has no enabled
        /// element.
        /// </summary>
        private bool enabled;

        public DashboardItemEntry(DataMapping item)
        {
            enabled = true;
            Item = item;
        }

        /// <summary>
        /// Gets or sets the data item.
        /// </summary>
        public DataMapping Item { get; set; }

        /// <summary>
        /// Gets the module name of the data item.
        /// </summary>
        public string Module
        {
            // Throws if Item is null.
            get { return Item.GetModule(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Determines whether this entry is bound to the given parameter.
        /// </summary>
        public bool Matches(PidCodepoint parameter)
        {
            // Only parameter-bound items can match. Any other mapping kind never matches.
            BoundValueSource source = Item as BoundValueSource;
            return source != null && source.GetPid().Matches(parameter);
        }

        /// <summary>
        /// Returns false and leaves the entry unchanged when the item cannot be read. The enabled
        /// element is optional, but if present bool.Parse throws on text other than True or False.
        /// </summary>
        public virtual bool TryRead(XmlNode node, CultureInfo culture)
        {
            DataMapping item = DataMapping.ReadXml(node[PayloadLoader.EntryItemElement()], culture);
            if (item == null)
                return false;

            Item = item;

            XmlNode enabledNode = node[PayloadLoader.EntryEnabledElement()];
            if (enabledNode != null)
                enabled = bool.Parse(enabledNode.InnerText);

            return true;
        }

        public void Write(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(PayloadLoader.EntryItemElement());
            DataMapping.WriteXml(Item, writer, culture);
            writer.WriteEndElement();

            writer.WriteStartElement(PayloadLoader.EntryEnabledElement());
            // Written with the culture, and bool.ToString gives True or False regardless of
            // culture, which bool.Parse reads back.
            writer.WriteString(enabled.ToString(culture));
            writer.WriteEndElement();
        }

        public DashboardItemEntry Clone()
        {
            // Deep-copies the item so that edits to the clone do not affect this entry.
            return new DashboardItemEntry(Item.Clone()) { enabled = enabled };
        }
    }
}
