using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// An axis range: the lowest and highest value of an axis and how many points it is divided
    /// into.
    /// </summary>
    public class AxisRange
    {
        private const string MinElement = "Min";
        private const string MaxElement = "Max";
        private const string PointsElement = "NumberOfPoints";

        private double min;
        private double max;
        private int numberOfPoints;

        public AxisRange(double min, double max)
            : this(min, max, 0)
        {
        }

        public AxisRange(double min, double max, int numberOfPoints)
        {
            this.min = min;
            this.max = max;
            this.numberOfPoints = numberOfPoints;
        }

        public double Min
        {
            get { return min; }
            set { min = value; }
        }

        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        public int NumberOfPoints
        {
            get { return numberOfPoints; }
            set { numberOfPoints = value; }
        }

        /// <summary>
        /// The lowest value of the range.
        /// </summary>
        public double __n7ca19a2994e0f667ba5e504e()
        {
            return min;
        }

        /// <summary>
        /// The highest value of the range.
        /// </summary>
        public double __n22bc4de3a478ac1fc40d8817()
        {
            return max;
        }

        public AxisRange Clone()
        {
            return new AxisRange(min, max, numberOfPoints);
        }

        /// <summary>
        /// Writes the child elements only; the caller opens and closes the enclosing element.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(MinElement, min.ToString(culture));
            writer.WriteElementString(MaxElement, max.ToString(culture));
            writer.WriteElementString(PointsElement, numberOfPoints.ToString(culture));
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
