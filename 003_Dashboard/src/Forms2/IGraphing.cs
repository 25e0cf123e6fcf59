using System;
using System.Collections.Generic;

namespace Forms2
{
    /// <summary>
    /// Graphing of a list of graph series: the graphs the series are drawn on, the values collected
    /// for them while graphing runs once (one time window) or continuously, and when the drawn
    /// graphs are due for a refresh.
    /// </summary>
    public interface IGraphing
    {
        /// <summary>
        /// Raised when graphing starts or stops.
        /// </summary>
        event EventHandler CollectionTypeChanged;

        /// <summary>
        /// True when the graphs must be drawn anew, not only given new values.
        /// </summary>
        bool RequiresReplot { get; set; }

        /// <summary>
        /// The unit system values are collected in.
        /// </summary>
        Dashboard.Unit UnitSystem { get; set; }

        GraphCollectionType GetCollectionType();

        GraphSeriesList GetSeries();

        /// <summary>
        /// Takes a new list of series; the graphs are built anew for it.
        /// </summary>
        void SetSeries(GraphSeriesList series);

        /// <summary>
        /// The number of graphs (panes): one a distinct graph number of the drawable series.
        /// </summary>
        int GraphCount();

        bool HasGraphs();

        IEnumerable<Charting.ChartCurve> GetGraphs();

        /// <summary>
        /// The series a graph draws.
        /// </summary>
        GraphSeries GetPlot(Charting.ChartCurve graph);

        IEnumerable<KeyValuePair<GraphSeries, Labels.BoundCurve>> GetPlotPairs();

        /// <summary>
        /// True when values of an earlier run are still held.
        /// </summary>
        bool NeedsReset();

        /// <summary>
        /// Drops the values collected so far.
        /// </summary>
        void Reset();

        /// <summary>
        /// Builds the graphs' titles anew in the current unit system.
        /// </summary>
        void RefreshUnits();

        void StartGraphing(GraphCollectionType type, Dashboard.Unit unitSystem, Core.DataSnapshot snapshot, TimeSpan interval);

        void StopGraphing();

        bool IsRunning();

        /// <summary>
        /// True when at least one refresh interval passed since the graphs were last refreshed.
        /// </summary>
        bool IsRefreshDue(DateTime now, TimeSpan interval);

        /// <summary>
        /// Adds a received value to the series that draw it.
        /// </summary>
        void AddData(object data);
    }
}
