using System;
using System.Drawing;
using System.Windows.Forms;
using Plotting;
using ZedGraph;

namespace Dashboard
{
    /// <summary>
    /// A plot control: draws the visible part of a PlotView as one line.
    /// </summary>
    public class PlotControl : UserControl
    {
        private ZedGraphControl graph;

        public PlotControl()
        {
            this.graph = new ZedGraphControl();
            this.graph.Dock = DockStyle.Fill;
            this.graph.IsShowContextMenu = false;
            GraphPane pane = this.graph.GraphPane;
            pane.IsFontsScaled = false;
            pane.XAxis.Scale.MinAuto = false;
            pane.XAxis.Scale.MaxAuto = false;
            pane.YAxis.Scale.MinAuto = false;
            pane.YAxis.Scale.MaxAuto = false;
            // The texts are drawn in the family the control's font resolved to: ZedGraph makes a
            // new font on every draw while its font's name differs from the family asked for (one
            // not installed here), and the fonts it drops, finalised while others are made,
            // corrupt libgdiplus's memory.
            foreach (FontSpec spec in new[] { pane.Title.FontSpec, pane.Legend.FontSpec, pane.XAxis.Title.FontSpec, pane.XAxis.Scale.FontSpec, pane.YAxis.Title.FontSpec, pane.YAxis.Scale.FontSpec })
            {
                spec.Family = this.Font.Name;
            }
            this.Controls.Add(this.graph);
        }

        /// <summary>
        /// Draws the points of the view from its DrawStartPoint to the end, within its limits.
        /// </summary>
        public void SetPlot(PlotView view)
        {
            GraphPane pane = this.graph.GraphPane;
            pane.CurveList.Clear();
            pane.Title.IsVisible = view.ShowTitle;
            pane.Title.Text = view.YAxisRange.Name;
            pane.XAxis.Title.Text = view.XAxisRange.ToString();
            pane.YAxis.Title.Text = view.YAxisRange.ToString();

            PointPairList points = new PointPairList();
            int count = Math.Min(view.XValues.Count, view.YValues.Count);
            for (int i = view.DrawStartPoint; i < count; i++)
            {
                points.Add(view.XValues[i], view.YValues[i]);
            }

            LineItem line = pane.AddCurve(view.YAxisRange.Name, points, this.ForeColor, SymbolType.None);
            line.Line.IsAntiAlias = true;

            pane.XAxis.Scale.Min = view.MinX;
            pane.XAxis.Scale.Max = view.MaxX > view.MinX ? view.MaxX : view.MinX + 1;
            // A flat line gets a band around it, so it is not drawn on the frame.
            float spread = view.MaxY > view.MinY ? (view.MaxY - view.MinY) * 0.05f : 1f;
            pane.YAxis.Scale.Min = view.MinY - spread;
            pane.YAxis.Scale.Max = view.MaxY + spread;

            this.graph.AxisChange();
            this.graph.Invalidate();
        }

        public void SetPlotBackColor(Color color)
        {
            this.graph.GraphPane.Chart.Fill = new Fill(color);
            this.graph.Invalidate();
        }

        public void SetLegendVisible(bool visible)
        {
            this.graph.GraphPane.Legend.IsVisible = visible;
            this.graph.Invalidate();
        }

        public void SetFontSize(float size)
        {
            GraphPane pane = this.graph.GraphPane;
            pane.Title.FontSpec.Size = size;
            pane.Legend.FontSpec.Size = size;
            pane.XAxis.Title.FontSpec.Size = size;
            pane.XAxis.Scale.FontSpec.Size = size;
            pane.YAxis.Title.FontSpec.Size = size;
            pane.YAxis.Scale.FontSpec.Size = size;
            this.graph.Invalidate();
        }

        public void SetBorderThickness(float thickness)
        {
            GraphPane pane = this.graph.GraphPane;
            pane.Border.IsVisible = thickness > 0;
            pane.Border.Width = thickness;
            pane.Chart.Border.IsVisible = thickness > 0;
            pane.Chart.Border.Width = thickness;
            this.graph.Invalidate();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            this.graph.GraphPane.Fill = new Fill(this.BackColor);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            foreach (CurveItem curve in this.graph.GraphPane.CurveList)
            {
                curve.Color = this.ForeColor;
            }
        }

        /// <summary>
        /// Colours the frame around the plot, which tells the stacked plots apart.
        /// </summary>
        public void SetBorderColor(Color color)
        {
            GraphPane pane = this.graph.GraphPane;
            pane.Border.Color = color;
            pane.Chart.Border.Color = color;
            this.graph.Invalidate();
        }
    }
}
