using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// A plug-in's reading: the value a plug-in PID had at a time, given in metric units and shown
    /// in the unit system chosen.
    /// </summary>
    public class PidSample : DataItem, IPidSample
    {
        private readonly DateTime timeStamp;
        private readonly double metricValue;

        public PidSample(PidDescriptor2 descriptor, DateTime timeStamp, double metricValue, Dashboard.Unit unitSystem)
            : base(descriptor, unitSystem == Dashboard.Unit.Imperial ? descriptor.ToEnglish(metricValue) : metricValue)
        {
            this.timeStamp = timeStamp;
            this.metricValue = metricValue;
        }

        public DateTime TimeStamp
        {
            get { return timeStamp; }
        }

        /// <summary>
        /// The value in metric units.
        /// </summary>
        public double MetricValue
        {
            get { return metricValue; }
        }

        /// <summary>
        /// The reading a saved response holds for the plug-in PID: the number the node's text
        /// gives; null when it gives none.
        /// </summary>
        public static PidSample FromXml(XmlNode node, CultureInfo uiCulture, PidDescriptor2 descriptor)
        {
            double value;
            if (node == null || !double.TryParse(node.InnerText.Trim(), NumberStyles.Float, uiCulture, out value))
            {
                return null;
            }
            return new PidSample(descriptor, DateTime.Now, value, Dashboard.Unit.Metric);
        }
    }
}
