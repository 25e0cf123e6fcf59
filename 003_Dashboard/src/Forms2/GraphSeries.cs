using System;
using System.Drawing;
using HostEvents;
using ZedGraph;

namespace Forms2
{
    /// <summary>
    /// A graph series: one data item drawn as a line on the graph with its number, in its color,
    /// scaled by ScaleFactor and moved by OffsetValue.
    /// </summary>
    public class GraphSeries
    {
        private readonly PointPairList values = new PointPairList();

        public GraphSeries(DataMapping item, Color plotColor)
        {
            this.Item = item;
            this.PlotColor = plotColor;
            this.GraphNumber = 1;
            this.ScaleFactor = 1f;
            this.OffsetValue = 0f;
            this.AxisScaling = new AxisScaling();
            this.IsActive = true;
        }

        public DataMapping Item { get; private set; }

        public int GraphNumber { get; set; }

        public Color PlotColor { get; set; }

        public float ScaleFactor { get; set; }

        public float OffsetValue { get; set; }

        public AxisScaling AxisScaling { get; private set; }

        public bool IsActive { get; private set; }

        public void SetActive(bool active)
        {
            this.IsActive = active;
        }

        /// <summary>
        /// A copy with the same settings and a copy of the item, so editing one leaves the other.
        /// </summary>
        public GraphSeries Clone()
        {
            GraphSeries copy = new GraphSeries(this.Item == null ? null : this.Item.Clone(), this.PlotColor);
            copy.GraphNumber = this.GraphNumber;
            copy.ScaleFactor = this.ScaleFactor;
            copy.OffsetValue = this.OffsetValue;
            copy.AxisScaling = this.AxisScaling.Clone();
            copy.IsActive = this.IsActive;
            return copy;
        }

        /// <summary>
        /// A series can be drawn when it is active and draws an item.
        /// </summary>
        public bool IsLegal()
        {
            return this.IsActive && this.Item != null;
        }

        /// <summary>
        /// The collected points: seconds since the collection started, and the scaled value.
        /// </summary>
        public PointPairList GetValues()
        {
            return this.values;
        }
    }
}
