using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// An axis range: the lowest and highest value of an axis and how many points it is divided
    /// into.
    /// </summary>
    public class AxisRange : Charting.Axis2
    {
        private const string MinElement = "Min";
        private const string MaxElement = "Max";
        private const string PointsElement = "NumberOfPoints";

        public AxisRange(double minimum, double maximum)
            : this(minimum, maximum, 2)
        {
        }

        public AxisRange(double minimum, double maximum, int numberOfPoints)
            : base(minimum, maximum, numberOfPoints)
        {
        }

        public double Minimum
        {
            get { return this.Min; }
        }

        public double Maximum
        {
            get { return this.Max; }
        }

        public AxisRange Clone()
        {
            return new AxisRange(this.Min, this.Max, this.NumberOfPoints);
        }

        /// <summary>
        /// Writes the child elements only; the caller opens and closes the enclosing element.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(MinElement, this.Min.ToString(culture));
            writer.WriteElementString(MaxElement, this.Max.ToString(culture));
            writer.WriteElementString(PointsElement, this.NumberOfPoints.ToString(culture));
        }

        public static AxisRange FromXml(XmlNode node, CultureInfo culture)
        {
            return new AxisRange(
                double.Parse(node[MinElement].InnerText, culture),
                double.Parse(node[MaxElement].InnerText, culture),
                int.Parse(node[PointsElement].InnerText, culture));
        }
    }
}
