using System.Globalization;
using System.Xml;

namespace Vehicle.Diagnostics
{
    public partial class RangedTroubleCode
    {
        public bool IsValid
        {
            get { return isValid; }
            private set { isValid = value; }
        }

        public override bool IsPassed
        {
            get { return isInRange; }
        }

        protected override string GetTitle()
        {
            return Description;
        }

        protected override string GetSubtitle()
        {
            return ValueTypeText;
        }

        /// <summary>
        /// The limits, minimum then maximum.
        /// </summary>
        protected override string GetHeaderText()
        {
            return FormatValue(minValue, CultureInfo.CurrentCulture) + " - " + FormatValue(maxValue, CultureInfo.CurrentCulture);
        }

        protected override string GetResultText()
        {
            return FormatValue(value, CultureInfo.CurrentCulture);
        }

        protected override bool HasValue()
        {
            return IsValid;
        }

        public override void WriteXml(XmlWriter xmlWriter, CultureInfo ci)
        {
            xmlWriter.WriteStartElement("RangedTest");
            xmlWriter.WriteAttributeString("Monitor", Logger.ToString());
            xmlWriter.WriteAttributeString("Index", index.ToString(ci));
            xmlWriter.WriteAttributeString("Min", minValue.ToString(ci));
            xmlWriter.WriteAttributeString("Max", maxValue.ToString(ci));
            xmlWriter.WriteAttributeString("Value", value.ToString(ci));
            xmlWriter.WriteAttributeString("Valid", IsValid.ToString());
            xmlWriter.WriteAttributeString("Units", GetUnits());
            xmlWriter.WriteEndElement();
        }
    

        public override string GetMinimum()
        {
            return FormatValue(minValue, CultureInfo.CurrentCulture);
        }

        public override string GetMaximum()
        {
            return FormatValue(maxValue, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads a result that WriteXml wrote into the node.
        /// </summary>
        internal static RangedTroubleCode ReadXml(XmlNode node, ValueKind kind, CultureInfo ci)
        {
            return new RangedTroubleCode(
                (ObdMonitorId)System.Enum.Parse(typeof(ObdMonitorId), node.Attributes["Monitor"].Value),
                kind,
                int.Parse(node.Attributes["Index"].Value, ci),
                double.Parse(node.Attributes["Min"].Value, ci),
                double.Parse(node.Attributes["Max"].Value, ci),
                double.Parse(node.Attributes["Value"].Value, ci),
                bool.Parse(node.Attributes["Valid"].Value)) { Units = node.Attributes["Units"]?.Value };
        }
    }
}
