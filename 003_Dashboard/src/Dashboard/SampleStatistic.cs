using System;
using System.Globalization;
using System.Xml;
using Core;
using HostEvents;
using WelmeBex.OBD2;

namespace Dashboard
{
    /// <summary>
    /// Keeps running minimum, maximum and mean of samples; subclasses decide formatting, units and
    /// any extra XML.
    /// </summary>
    abstract class SampleStatistic
    {
        public SampleStatistic(string name, string description)
        {
            this.meanAccumulator = new MeanAccumulator();
            rangeAccumulator = new RangeAccumulator();
            this.name = name;
            this.description = description;
        }

        MeanAccumulator meanAccumulator;
        RangeAccumulator rangeAccumulator;

        string name;
        public string Name
        {
            get
            {
                return name;
            }
        }

        string description;
        public string Description
        {
            get
            {
                return description;
            }
        }

        /// <summary>
        /// Gets the module Name for the sensor.
        /// </summary>
        public abstract string Module { get; }

        /// <summary>
        /// Gets the data accumulated.
        /// </summary>
        public abstract string Value { get; }

        /// <summary>
        /// Gets the min of all logged values.
        /// </summary>
        public string Min
        {
            get
            {
                // Before any sample arrives there is no minimum, so an empty string is shown
                // instead of a number.
                if (!rangeAccumulator.HasMinimum())
                    return String.Empty;
                return FormatValue(rangeAccumulator.Minimum());
            }
        }

        /// <summary>
        /// Gets the max of all logged values.
        /// </summary>
        public string Max
        {
            get
            {
                if (!rangeAccumulator.HasMaximum())
                    return String.Empty;
                return FormatValue(rangeAccumulator.Maximum());
            }
        }

        /// <summary>
        /// Gets the mean of all logged values.
        /// </summary>
        public string Mean
        {
            get
            {
                if (!this.meanAccumulator.HasMean())
                    return String.Empty;
                return FormatValue(this.meanAccumulator.Mean());
            }
        }

        /// <summary>
        /// Gets the Units for the sensor.
        /// </summary>
        public abstract string Units { get; }

        protected abstract string FormatValue(double value);

        /// <summary>
        /// Both accumulators get every sample so min, max and mean always cover the same set of
        /// readings.
        /// </summary>
        protected void AddSample(double value)
        {
            this.meanAccumulator.Update(value);
            rangeAccumulator.Update(value);
        }

        /// <summary>
        /// Resets current data collection for the current sensor.
        /// </summary>
        public virtual void Reset()
        {
            // Fresh accumulators are created rather than cleared, so a reset drops all earlier
            // samples.
            rangeAccumulator = new RangeAccumulator();
            this.meanAccumulator = new MeanAccumulator();
        }

        #region Xml Export

        /// <summary>
        /// Converts the details of a logged parameter object to XML data.
        /// </summary>
        /// <param name="writer">The XML writer to write with.</param>
        /// <param name="culture">The culture of the export api.</param>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            // attribute specifies the parameter type:
            string paramType = null;
            // Only PidResponseItem is written; any other subclass throws before anything is
            // written to the writer.
            if (this is PidResponseItem)
                paramType = Properties_Resources.ParseAttributeSensor;
            else
                throw new Exception(Properties_Resources.ParseExceptionUnknownParameterType);

            // attribute ensures correct object deserialization:
            writer.WriteAttributeString(Properties_Resources.ParseSchemaKey, paramType);

            // Extra subclass data goes after the type attribute and before the statistics
            // elements, because attributes must precede child elements.
            WriteExtraXml(writer, culture);

            // store the statistics:
            writer.WriteStartElement(Properties_Resources.ParseElementStatistical);
            this.meanAccumulator.Export(writer, culture);
            writer.WriteEndElement();

            // store the frequency:
            writer.WriteStartElement(Properties_Resources.ParseElementFrequency);
            rangeAccumulator.Export(writer, culture);
            writer.WriteEndElement();
        }

        protected abstract void WriteExtraXml(XmlWriter writer, CultureInfo culture);

        /// <summary>
        /// Creates a parameter object based upon the encoded XML data.
        /// </summary>
        /// <param name="item">The XML gathered from the parameter packet.</param>
        /// <param name="culture">The culture of the application when this data was created.</param>
        /// <returns>Restored Parameter object.</returns>
        public static SampleStatistic ReadStatistic(XmlNode item, CultureInfo culture, EcuSelectionModel context)
        {
            SampleStatistic newParameter;
            // The type attribute must be present; a node without it throws when its InnerText is
            // read.
            if (item.Attributes[Properties_Resources.ParseSchemaKey].InnerText == Properties_Resources.ParseAttributeSensor)
                newParameter = PidResponseItem.FromXml(item, culture, context);
            else
                throw new Exception(Properties_Resources.ParseExceptionNotParameterNode);

            // Statistics are restored only when the subclass returned an object; a null result is
            // passed back unchanged.
            if (newParameter != null)
            {
                newParameter.meanAccumulator = MeanAccumulator.Import(item[Properties_Resources.ParseElementStatistical], culture);
                newParameter.rangeAccumulator = RangeAccumulator.Import(item[Properties_Resources.ParseElementFrequency], culture);
            }
            return newParameter;
        }

        #endregion Xml Export

        #region Comparison

        /// <summary>
        /// Comparison for Sort; both arguments and their descriptions must be non-null.
        /// </summary>
        public static int CompareByDescription(SampleStatistic first, SampleStatistic second)
        {
            return (first.Description.CompareTo(second.Description));
        }

        /// <summary>
        /// For use with Sort(Comparison).
        /// </summary>
        /// <param name="first">The first member to compare.</param>
        /// <param name="second">The second member to compare.</param>
        /// <returns>Any positive integer with the first name greater than the second. or negative integer if it is less. Zero if they are the same name.</returns>
        public static int CompareByName(SampleStatistic first, SampleStatistic second)
        {
            return (first.name.CompareTo(second.name));
        }

        #endregion Comparison
    }
}
