using System.Globalization;
using System.Xml;

namespace Vehicle.Diagnostics
{
    public partial class ThresholdTroubleCode
    {
        public override bool IsPassed
        {
            get { return isValid; }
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
        /// The one limit, named as a minimum or a maximum.
        /// </summary>
        protected override string GetHeaderText()
        {
            return min_or_max + " " + FormatValue(minOrMaxValue, CultureInfo.CurrentCulture);
        }

        protected override string GetResultText()
        {
            return FormatValue(value, CultureInfo.CurrentCulture);
        }

        protected override bool HasValue()
        {
            return true;
        }

        public override void WriteXml(XmlWriter xmlWriter, CultureInfo ci)
        {
            xmlWriter.WriteStartElement("ThresholdTest");
            xmlWriter.WriteAttributeString("Index", indexFromLogger.ToString(ci));
            xmlWriter.WriteAttributeString("Limit", min_or_max.ToString());
            xmlWriter.WriteAttributeString("LimitValue", minOrMaxValue.ToString(ci));
            xmlWriter.WriteAttributeString("Value", value.ToString(ci));
            xmlWriter.WriteEndElement();
        }
    

        /// <summary>
        /// The limit when it is a minimum; empty otherwise.
        /// </summary>
        public override string GetMinimum()
        {
            return min_or_max == LimitKind.min ? FormatValue(minOrMaxValue, CultureInfo.CurrentCulture) : string.Empty;
        }

        /// <summary>
        /// The limit when it is a maximum; empty otherwise.
        /// </summary>
        public override string GetMaximum()
        {
            return min_or_max == LimitKind.max ? FormatValue(minOrMaxValue, CultureInfo.CurrentCulture) : string.Empty;
        }

        /// <summary>
        /// Reads a result that WriteXml wrote into the node.
        /// </summary>
        internal static ThresholdTroubleCode ReadXml(XmlNode node, ValueKind kind, CultureInfo ci)
        {
            return new ThresholdTroubleCode(
                kind,
                int.Parse(node.Attributes["Index"].Value, ci),
                (LimitKind)System.Enum.Parse(typeof(LimitKind), node.Attributes["Limit"].Value),
                double.Parse(node.Attributes["LimitValue"].Value, ci),
                double.Parse(node.Attributes["Value"].Value, ci));
        }
    }
}
