using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Vehicle.Diagnostics;

namespace Labels
{
    /// <summary>
    /// The stored values of one data item of a vehicle, written as one element per value.
    /// </summary>
    public class VehicleListSerializer
    {
        private const string ListElement = "List";
        private const string ValueElement = "Value";
        private readonly List<double> values = new List<double>();

        public VehicleListSerializer(DataItem item)
        {
            Item = item;
        }

        /// <summary>
        /// The data item whose values these are; null for a list read back from XML.
        /// </summary>
        public DataItem Item { get; private set; }

        public List<double> Values
        {
            get { return values; }
        }

        public BindingRange GetRange()
        {
            return new BindingRange(values.Count);
        }

        public void Write(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ListElement);
            foreach (double value in values)
            {
                writer.WriteElementString(ValueElement, value.ToString("R", culture));
            }
            writer.WriteEndElement();
        }

        public static VehicleListSerializer Read(XmlNode node, CultureInfo culture)
        {
            var list = new VehicleListSerializer(null);
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == ValueElement)
                {
                    list.values.Add(double.Parse(child.InnerText, culture));
                }
            }
            return list;
        }
    }
}
