using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Forms2;
using Labels;
using ZedGraph;

namespace Charting
{
    /// <summary>
    /// A collection of graphs: the series of a graph series list drawn as curves, one graph (pane)
    /// a graph number, and the values collected for them while graphing runs. A single run ends
    /// when its time window is full; a continuous run keeps the last time window. The collection
    /// is written to and read from a file or a stream, values included.
    /// </summary>
    public class GraphCollection : IGraphing
    {
        private const string RootElement = "GraphCollection";
        private const string ValuesElement = "Values";
        private const string PointElement = "P";

        private readonly object syncRoot = new object();
        private readonly List<KeyValuePair<GraphSeries, BoundCurve>> plotPairs = new List<KeyValuePair<GraphSeries, BoundCurve>>();
        private GraphSeriesList series;
        private GraphCollectionType collectionType = GraphCollectionType.Stopped;
        private Core.DataSnapshot snapshot;
        private DateTime startTime;
        private DateTime lastRefresh;
        private bool hasValues;

        public GraphCollection(GraphSeriesList series, Dashboard.Unit unitSystem)
        {
            this.UnitSystem = unitSystem;
            this.series = series;
            BuildGraphs();
        }

        public event EventHandler CollectionTypeChanged;

        public bool RequiresReplot { get; set; }

        public Dashboard.Unit UnitSystem { get; set; }

        public GraphCollectionType GetCollectionType()
        {
            return this.collectionType;
        }

        public GraphSeriesList GetSeries()
        {
            return this.series;
        }

        public void SetSeries(GraphSeriesList series)
        {
            lock (this.syncRoot)
            {
                this.series = series;
                this.hasValues = false;
                BuildGraphs();
            }
            this.RequiresReplot = true;
        }

        public int GraphCount()
        {
            return this.plotPairs.Select(pair => pair.Key.GraphNumber).Distinct().Count();
        }

        public bool HasGraphs()
        {
            return this.plotPairs.Count > 0;
        }

        public IEnumerable<ChartCurve> GetGraphs()
        {
            return this.plotPairs.Select(pair => (ChartCurve)pair.Value).ToArray();
        }

        public GraphSeries GetPlot(ChartCurve graph)
        {
            foreach (KeyValuePair<GraphSeries, BoundCurve> pair in this.plotPairs)
            {
                if (pair.Value == graph)
                {
                    return pair.Key;
                }
            }
            return null;
        }

        public IEnumerable<KeyValuePair<GraphSeries, BoundCurve>> GetPlotPairs()
        {
            return this.plotPairs.ToArray();
        }

        public bool NeedsReset()
        {
            return this.hasValues;
        }

        public void Reset()
        {
            lock (this.syncRoot)
            {
                foreach (GraphSeries item in this.series)
                {
                    item.GetValues().Clear();
                }
                this.hasValues = false;
            }
            this.RequiresReplot = true;
        }

        /// <summary>
        /// Builds the graphs anew, so their titles name the units of the current unit system; the
        /// values collected in the earlier units are dropped.
        /// </summary>
        public void RefreshUnits()
        {
            lock (this.syncRoot)
            {
                foreach (GraphSeries item in this.series)
                {
                    item.GetValues().Clear();
                }
                this.hasValues = false;
                BuildGraphs();
            }
        }

        public void StartGraphing(GraphCollectionType type, Dashboard.Unit unitSystem, Core.DataSnapshot snapshot, TimeSpan interval)
        {
            lock (this.syncRoot)
            {
                this.UnitSystem = unitSystem;
                this.snapshot = snapshot;
                foreach (GraphSeries item in this.series)
                {
                    item.GetValues().Clear();
                }
                this.hasValues = false;
                this.startTime = Core.Clock.Now();
                this.lastRefresh = this.startTime;
                this.collectionType = type;
            }
            OnCollectionTypeChanged();
        }

        public void StopGraphing()
        {
            bool changed;
            lock (this.syncRoot)
            {
                changed = this.collectionType != GraphCollectionType.Stopped;
                this.collectionType = GraphCollectionType.Stopped;
                this.snapshot = null;
            }
            if (changed)
            {
                OnCollectionTypeChanged();
            }
        }

        public bool IsRunning()
        {
            return this.collectionType != GraphCollectionType.Stopped;
        }

        public bool IsRefreshDue(DateTime now, TimeSpan interval)
        {
            lock (this.syncRoot)
            {
                if (now - this.lastRefresh >= interval)
                {
                    this.lastRefresh = now;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Adds the value to each series bound to its PID, at its seconds since the run started,
        /// scaled and offset as the series says. A single run stops once its time window is full; a
        /// continuous run drops the values that have left the window.
        /// </summary>
        public void AddData(object data)
        {
            Core.DataItem item = data as Core.DataItem;
            if (item == null)
            {
                return;
            }
            bool windowFull = false;
            lock (this.syncRoot)
            {
                if (this.collectionType == GraphCollectionType.Stopped)
                {
                    return;
                }
                double seconds = (Core.Clock.Now() - this.startTime).TotalSeconds;
                double window = this.series.GetTimeWindowInSeconds();
                if (this.collectionType == GraphCollectionType.Single && seconds > window)
                {
                    windowFull = true;
                }
                else
                {
                    foreach (GraphSeries plot in this.series)
                    {
                        HostEvents.BoundValueSource source = plot.Item as HostEvents.BoundValueSource;
                        if (plot.IsLegal() && source != null && item.GetDefinition().Matches(source.GetPid()))
                        {
                            PointPairList values = plot.GetValues();
                            values.Add(seconds, item.GetValue() * plot.ScaleFactor + plot.OffsetValue);
                            if (this.collectionType == GraphCollectionType.Continuous)
                            {
                                values.RemoveAll(point => point.X < seconds - window);
                            }
                            this.hasValues = true;
                        }
                    }
                }
            }
            if (windowFull)
            {
                StopGraphing();
            }
        }

        /// <summary>
        /// Writes the series and their collected values to the stream.
        /// </summary>
        public void WriteTo(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                CultureInfo culture = CultureInfo.InvariantCulture;
                writer.WriteStartElement(RootElement);
                writer.WriteAttributeString("UnitSystem", this.UnitSystem.ToString());
                lock (this.syncRoot)
                {
                    this.series.WriteTo(writer);
                    foreach (GraphSeries plot in this.series)
                    {
                        writer.WriteStartElement(ValuesElement);
                        foreach (PointPair point in plot.GetValues())
                        {
                            writer.WriteStartElement(PointElement);
                            writer.WriteAttributeString("X", point.X.ToString("R", culture));
                            writer.WriteAttributeString("Y", point.Y.ToString("R", culture));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
        }

        public void Save(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                WriteTo(stream);
            }
        }

        public static GraphCollection Load(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return Load(stream);
            }
        }

        /// <summary>
        /// Reads a collection written by WriteTo; it is stopped and holds the values it was
        /// written with.
        /// </summary>
        public static GraphCollection Load(Stream stream)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            XmlElement root = document[RootElement];
            GraphSeriesList list = GraphSeriesList.ReadFrom(root);
            Dashboard.Unit unitSystem = (Dashboard.Unit)Enum.Parse(typeof(Dashboard.Unit), root.GetAttribute("UnitSystem"));
            GraphCollection collection = new GraphCollection(list, unitSystem);
            int index = 0;
            foreach (XmlElement values in root.SelectNodes(ValuesElement))
            {
                if (index < list.Count)
                {
                    foreach (XmlElement point in values.SelectNodes(PointElement))
                    {
                        list[index].GetValues().Add(double.Parse(point.GetAttribute("X"), culture), double.Parse(point.GetAttribute("Y"), culture));
                        collection.hasValues = true;
                    }
                }
                index++;
            }
            return collection;
        }

        /// <summary>
        /// One curve a drawable series, on the pane of its graph number (panes in the order of the
        /// numbers), titled with its item.
        /// </summary>
        private void BuildGraphs()
        {
            this.plotPairs.Clear();
            List<int> numbers = this.series.Where(item => item.IsLegal()).Select(item => item.GraphNumber).Distinct().OrderBy(number => number).ToList();
            foreach (GraphSeries item in this.series)
            {
                if (item.IsLegal())
                {
                    ChartCurve curve = new ChartCurve(null, new BindingValue());
                    curve.PaneIndex = numbers.IndexOf(item.GraphNumber);
                    curve.Color = item.PlotColor;
                    curve.Title = item.Item.ToString();
                    this.plotPairs.Add(new KeyValuePair<GraphSeries, BoundCurve>(item, curve));
                }
            }
        }

        private void OnCollectionTypeChanged()
        {
            EventHandler handler = CollectionTypeChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
