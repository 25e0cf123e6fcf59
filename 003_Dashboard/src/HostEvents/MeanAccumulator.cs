using System;
using System.Globalization;
using System.Xml;

namespace HostEvents
{
    /// <summary>
    /// Accumulates a mean: the count and the sum of the samples given to Update.
    /// </summary>
    public class MeanAccumulator
    {
        private long count;
        private double sum;

        public void Update(double value)
        {
            this.count++;
            this.sum += value;
        }

        public bool HasMean()
        {
            return this.count > 0;
        }

        public double Mean()
        {
            return this.sum / this.count;
        }

        /// <summary>
        /// Writes the count and the sum as attributes of the element the writer is in.
        /// </summary>
        public void Export(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteAttributeString("Count", this.count.ToString(culture));
            writer.WriteAttributeString("Sum", this.sum.ToString("R", culture));
        }

        public static MeanAccumulator Import(XmlNode node, CultureInfo culture)
        {
            MeanAccumulator accumulator = new MeanAccumulator();
            accumulator.count = long.Parse(node.Attributes["Count"].Value, culture);
            accumulator.sum = double.Parse(node.Attributes["Sum"].Value, culture);
            return accumulator;
        }
    }
}
