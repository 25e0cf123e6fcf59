using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Vehicle.Diagnostics
{
    public partial class TroubleCodeCollection
    {
        public bool IsConnectedECU
        {
            get { return isConnectedECU; }
            private set { isConnectedECU = value; }
        }

        public int GetCount()
        {
            return metadata.Count;
        }

        /// <summary>
        /// Writes the results as elements of the current element, each wrapped with the kind its
        /// value is read as.
        /// </summary>
        public void WriteXml(XmlWriter xmlWriter, CultureInfo ci)
        {
            xmlWriter.WriteAttributeString("ConnectedECU", IsConnectedECU.ToString());
            foreach (TroubleCodeBase result in metadata)
            {
                xmlWriter.WriteStartElement("Result");
                xmlWriter.WriteAttributeString("Kind", result.GetKind().ToString());
                result.WriteXml(xmlWriter, ci);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads results that WriteXml wrote into the node.
        /// </summary>
        public static TroubleCodeCollection FromXml(XmlNode node, CultureInfo ci)
        {
            List<TroubleCodeBase> results = new List<TroubleCodeBase>();
            foreach (XmlNode resultNode in node.ChildNodes)
            {
                if (resultNode.Name != "Result")
                    continue;

                ValueKind kind = (ValueKind)System.Enum.Parse(typeof(ValueKind), resultNode.Attributes["Kind"].Value);
                foreach (XmlNode test in resultNode.ChildNodes)
                {
                    if (test.Name == "RangedTest")
                        results.Add(RangedTroubleCode.ReadXml(test, kind, ci));
                    else if (test.Name == "ThresholdTest")
                        results.Add(ThresholdTroubleCode.ReadXml(test, kind, ci));
                }
            }

            XmlAttribute connected = node.Attributes["ConnectedECU"];
            return new TroubleCodeCollection(connected != null && bool.Parse(connected.Value), results);
        }
    }
}
