using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Vehicle.Diagnostics;

namespace Labels
{
    /// <summary>
    /// The stored value lists of one vehicle.
    /// </summary>
    public class VehicleSerializer
    {
        private const string VehicleElement = "Vehicle";
        private readonly List<VehicleListSerializer> lists = new List<VehicleListSerializer>();

        /// <summary>
        /// Adds an empty value list for the item and returns it.
        /// </summary>
        public VehicleListSerializer CreateList(DataItem item)
        {
            var list = new VehicleListSerializer(item);
            lists.Add(list);
            return list;
        }

        public void Write(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(VehicleElement);
            foreach (VehicleListSerializer list in lists)
            {
                list.Write(writer, culture);
            }
            writer.WriteEndElement();
        }

        public static VehicleSerializer Read(XmlNode node, CultureInfo culture)
        {
            var vehicle = new VehicleSerializer();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    vehicle.lists.Add(VehicleListSerializer.Read(child, culture));
                }
            }
            return vehicle;
        }
    }
}
