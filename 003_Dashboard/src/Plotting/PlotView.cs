using System;
using System.Collections.Generic;
using Forms2;

namespace Plotting
{
    /// <summary>
    /// A plot view: the x and y lists of a series, the part of them drawn (from DrawStartPoint to
    /// the end) and the limits of the axes. The lists are held by reference, so the owner's changes
    /// show on the next draw.
    /// </summary>
    public class PlotView
    {
        public PlotView(List<float> xValues, List<float> yValues, AxisTitle xAxis, AxisTitle yAxis)
        {
            this.XValues = xValues;
            this.YValues = yValues;
            this.XAxisRange = xAxis;
            this.YAxisRange = yAxis;
            this.ShowTitle = true;
        }

        public List<float> XValues { get; private set; }

        public List<float> YValues { get; private set; }

        public AxisTitle XAxisRange { get; private set; }

        public AxisTitle YAxisRange { get; private set; }

        /// <summary>
        /// The index of the first point drawn; earlier points are outside the window.
        /// </summary>
        public int DrawStartPoint { get; set; }

        public float MinX { get; set; }

        public float MaxX { get; set; }

        public float MinY { get; set; }

        public float MaxY { get; set; }

        public bool ShowTitle { get; private set; }

        public void SetShowTitle(bool show)
        {
            this.ShowTitle = show;
        }

        /// <summary>
        /// Starts drawing from the first point again and sets the limits back to zero; the lists
        /// themselves belong to the owner.
        /// </summary>
        public void ClearData()
        {
            this.DrawStartPoint = 0;
            this.MinX = 0;
            this.MaxX = 0;
            this.MinY = 0;
            this.MaxY = 0;
        }
    }
}
