using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using HostEvents;

namespace Forms2
{
    /// <summary>
    /// A list of graph series with the time window the graphs show and how they are sampled. It is
    /// written to and read from an XML file of its own.
    /// </summary>
    public class GraphSeriesList : List<GraphSeries>
    {
        private const string RootElement = "GraphSeriesList";
        private const string SeriesElement = "GraphSeries";
        private const string ItemElement = "Item";

        private float timeWindowInSeconds = 10f;

        public SamplingIntervals Sampling { get; set; }

        /// <summary>
        /// The name the default list is stored under.
        /// </summary>
        public static string GetDefaultName()
        {
            return "Default";
        }

        /// <summary>
        /// The extension of graph settings files, without the dot.
        /// </summary>
        public static string GetExtension()
        {
            return "xml";
        }

        public float GetTimeWindowInSeconds()
        {
            return this.timeWindowInSeconds;
        }

        public void SetTimeWindowInSeconds(float seconds)
        {
            this.timeWindowInSeconds = seconds;
        }

        public TimeSpan GetTimeSpan()
        {
            return TimeSpan.FromSeconds(this.timeWindowInSeconds);
        }

        public int GetNumberOfSettings()
        {
            return this.Count;
        }

        /// <summary>
        /// Whether a series of the list draws the given item.
        /// </summary>
        public bool Contains(DataMapping item)
        {
            return this.Exists(series => series.Item != null && series.Item.Equals(item));
        }

        public GraphSeriesList Clone()
        {
            GraphSeriesList copy = new GraphSeriesList();
            copy.timeWindowInSeconds = this.timeWindowInSeconds;
            copy.Sampling = this.Sampling;
            foreach (GraphSeries series in this)
            {
                copy.Add(series.Clone());
            }
            return copy;
        }

        /// <summary>
        /// Writes the list to the file, numbers in the invariant culture.
        /// </summary>
        public void Save(string path)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                WriteTo(writer);
            }
        }

        /// <summary>
        /// Reads a list written by Save.
        /// </summary>
        public static GraphSeriesList Load(string path)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlDocument document = new XmlDocument();
            document.Load(path);
            return ReadFrom(document[RootElement]);
        }

        /// <summary>
        /// Writes the list as an element of its own, numbers in the invariant culture.
        /// </summary>
        public void WriteTo(XmlWriter writer)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            writer.WriteStartElement(RootElement);
            writer.WriteAttributeString("TimeWindow", this.timeWindowInSeconds.ToString(culture));
            writer.WriteAttributeString("Sampling", this.Sampling.ToString());
            foreach (GraphSeries series in this)
            {
                writer.WriteStartElement(SeriesElement);
                writer.WriteAttributeString("GraphNumber", series.GraphNumber.ToString(culture));
                writer.WriteAttributeString("Color", series.PlotColor.ToArgb().ToString(culture));
                writer.WriteAttributeString("ScaleFactor", series.ScaleFactor.ToString("R", culture));
                writer.WriteAttributeString("Offset", series.OffsetValue.ToString("R", culture));
                writer.WriteAttributeString("Active", series.IsActive.ToString());
                writer.WriteAttributeString("AxisScaling", series.AxisScaling.Type.ToString());
                writer.WriteAttributeString("AxisMin", series.AxisScaling.Min.ToString("R", culture));
                writer.WriteAttributeString("AxisMax", series.AxisScaling.Max.ToString("R", culture));
                writer.WriteStartElement(ItemElement);
                DataMapping.WriteXml(series.Item, writer, culture);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads a list from the element WriteTo wrote.
        /// </summary>
        public static GraphSeriesList ReadFrom(XmlElement root)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            GraphSeriesList list = new GraphSeriesList();
            list.timeWindowInSeconds = float.Parse(root.GetAttribute("TimeWindow"), culture);
            list.Sampling = (SamplingIntervals)Enum.Parse(typeof(SamplingIntervals), root.GetAttribute("Sampling"));
            foreach (XmlElement node in root.SelectNodes(SeriesElement))
            {
                DataMapping item = DataMapping.ReadXml(node[ItemElement], culture);
                GraphSeries series = new GraphSeries(item, Color.FromArgb(int.Parse(node.GetAttribute("Color"), culture)));
                series.GraphNumber = int.Parse(node.GetAttribute("GraphNumber"), culture);
                series.ScaleFactor = float.Parse(node.GetAttribute("ScaleFactor"), culture);
                series.OffsetValue = float.Parse(node.GetAttribute("Offset"), culture);
                series.SetActive(bool.Parse(node.GetAttribute("Active")));
                series.AxisScaling.Type = (AxisScalingType)Enum.Parse(typeof(AxisScalingType), node.GetAttribute("AxisScaling"));
                series.AxisScaling.Min = double.Parse(node.GetAttribute("AxisMin"), culture);
                series.AxisScaling.Max = double.Parse(node.GetAttribute("AxisMax"), culture);
                list.Add(series);
            }
            return list;
        }

        /// <summary>
        /// The PIDs the series' items draw, each once.
        /// </summary>
        public Core.PidCodepoint[] GetPidItems()
        {
            List<Core.PidCodepoint> pids = new List<Core.PidCodepoint>();
            foreach (GraphSeries series in this)
            {
                if (series.Item != null)
                {
                    foreach (Core.PidCodepoint pid in series.Item.GetChildren())
                    {
                        if (!pids.Contains(pid))
                        {
                            pids.Add(pid);
                        }
                    }
                }
            }
            return pids.ToArray();
        }
    }
}
