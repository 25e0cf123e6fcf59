using System;
using System.Collections.Generic;
using System.Drawing;
using Charting;
using Xunit;
using ZedGraph;

namespace Dashboard.Tests
{
    /// <summary>
    /// Part 007's chart control and the sparkline's series.
    /// </summary>
    public class ChartingTests
    {
        [Fact]
        public void ChartStacksTheAskedPanesOverTheFirstXWindow()
        {
            Assert.Throws<ArgumentException>(() => new ChartControl(0));

            using (var chart = new ChartControl(3))
            {
                var graph = (ZedGraphControl)chart.Controls[0];
                Assert.Equal(3, graph.MasterPane.PaneList.Count);
                Assert.Equal(5f, graph.MasterPane.PaneList[2].Margin.Top);
                foreach (GraphPane pane in graph.MasterPane.PaneList)
                {
                    Assert.Equal(0, pane.XAxis.Scale.Min);
                    Assert.Equal(10, pane.XAxis.Scale.Max);
                }
            }
        }

        [Fact]
        public void ChartPanesFillItsWidthOneAboveTheOther()
        {
            using (var chart = new ChartControl(2) { Size = new Size(800, 600) })
            {
                PaneList panes = ((ZedGraphControl)chart.Controls[0]).MasterPane.PaneList;
                Assert.Equal(new RectangleF(0, 0, 800, 300), panes[0].Rect);
                Assert.Equal(new RectangleF(0, 300, 800, 300), panes[1].Rect);
            }
        }

        [Fact]
        public void SparklineBarsScaleBetweenTheSmallestAndLargestValue()
        {
            var series = new Charts.DataSeries(new List<float> { 4, 2, 6 }, new List<float> { 0, 1, 2 }, null, null);
            Assert.Equal(3, series.BarCount);
            Assert.Equal(0.5f, series.GetBarFraction(0));
            Assert.Equal(0f, series.GetBarFraction(1));
            Assert.Equal(1f, series.GetBarFraction(2));

            var flat = new Charts.DataSeries(new List<float> { 3, 3 }, new List<float> { 0, 1 }, null, null);
            Assert.Equal(1f, flat.GetBarFraction(0));
            Assert.Equal(0, new Charts.DataSeries(new List<float>(), new List<float>(), null, null).BarCount);
        }
    }
}
