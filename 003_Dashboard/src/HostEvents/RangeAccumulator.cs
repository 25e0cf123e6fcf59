using System;
using System.Globalization;
using System.Xml;

namespace HostEvents
{
    /// <summary>
    /// Accumulates a range: the smallest and the largest of the samples given to Update.
    /// </summary>
    public class RangeAccumulator
    {
        private bool hasValue;
        private double minimum;
        private double maximum;

        public void Update(double value)
        {
            if (!this.hasValue)
            {
                this.minimum = value;
                this.maximum = value;
                this.hasValue = true;
                return;
            }

            this.minimum = Math.Min(this.minimum, value);
            this.maximum = Math.Max(this.maximum, value);
        }

        public bool HasMinimum()
        {
            return this.hasValue;
        }

        public bool HasMaximum()
        {
            return this.hasValue;
        }

        public double Minimum()
        {
            return this.minimum;
        }

        public double Maximum()
        {
            return this.maximum;
        }

        /// <summary>
        /// Writes the minimum and maximum as attributes of the element the writer is in; an empty
        /// range writes none.
        /// </summary>
        public void Export(XmlWriter writer, CultureInfo culture)
        {
            if (this.hasValue)
            {
                writer.WriteAttributeString("Minimum", this.minimum.ToString("R", culture));
                writer.WriteAttributeString("Maximum", this.maximum.ToString("R", culture));
            }
        }

        public static RangeAccumulator Import(XmlNode node, CultureInfo culture)
        {
            RangeAccumulator accumulator = new RangeAccumulator();
            if (node.Attributes["Minimum"] != null)
            {
                accumulator.minimum = double.Parse(node.Attributes["Minimum"].Value, culture);
                accumulator.maximum = double.Parse(node.Attributes["Maximum"].Value, culture);
                accumulator.hasValue = true;
            }
            return accumulator;
        }
    }
}
