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
    }
}
