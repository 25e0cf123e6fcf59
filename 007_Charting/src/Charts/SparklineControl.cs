/*
 * Draws a small bar chart. The background is filled with a horizontal gradient, then each paint
 * draws the top and bottom lines of the bar area, one bar per data value, the minimum and maximum
 * labels on the left, and ticks under the scale-reference bars. Every drawing step is placed
 * through BarArea, which depends on the control size, the margins and the label width worked out
 * while painting. Exceptions from painting and resizing are caught and passed to ErrorOccurred
 * subscribers instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace Charts
{
    public partial class SparklineControl: UserControl
    {
        float topMargin = 10;
        float bottomMargin = 10;
        float sideMargin;
        float barSpacing = 1.75f;
        float tickLength = 2;
        Color tickColor = Color.Navy;
        Color barColor = Color.Navy;
        int fontSize = 10;
        DataSeries displayedData;
        DataSeries displayedScaleReferences;
        SizeF? autoScaleMaxSize = null;
        float? autoScaleBarSpacing = null;
        bool showMinMaxLabels = true;
        /// <summary>
        /// Written by PaintExternalLabels, which runs after the lines and bars in OnPaint, so those
        /// use the width from the previous paint; it starts at 0.
        /// </summary>
        float labelAreaWidth;
        private Color backgroundControlColor = Color.Beige;
        private System.ComponentModel.IContainer components;
        private static readonly int LabelSpacing = 4;

        public SparklineControl()
        {
            this.InitializeComponent();
            this.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The bar area is built from Width and Height, so any resize repaints the whole control.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                this.Invalidate();
            }
            catch (Exception exception)
            {
                this.RaiseError(new ErrorEventArgs(exception));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                this.PaintBarLines(e.Graphics);
                this.PaintBars(e.Graphics);
                this.PaintExternalLabels(e.Graphics);
                this.PaintScaleLabels(e.Graphics);
            }
            catch (Exception exception)
            {
                this.RaiseError(new ErrorEventArgs(exception));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Fades from BackColor, which the constructor sets to Transparent, to
            // backgroundControlColor.
            Brush backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, this.BackColor, backgroundControlColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            try
            {
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            }
            finally
            {
                if (backBrush != null)
                {
                    backBrush.Dispose();
                }
            }
        }

        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        private void RaiseError(ErrorEventArgs e)
        {
            // With no subscribers the error is dropped.
            ErrorOccurred?.Invoke(this, e);
        }

        /// <summary>
        /// The area the bars are drawn in: inside the margins, right of the label area.
        /// </summary>
        private RectangleF BarArea
        {
            get
            {
                // Example: Width 200, sideMargin 0, labelAreaWidth 30, Height 100 gives x 30,
                // width 170, y 10, height 80; Math.Max keeps a tiny control from getting a
                // negative size.
                return new RectangleF(sideMargin + labelAreaWidth, topMargin,
                    Math.Max(0f, this.Width - 2 * sideMargin - labelAreaWidth),
                    Math.Max(0f, this.Height - topMargin - bottomMargin));
            }
        }

        /// <summary>
        /// The top and bottom lines of the bar area.
        /// </summary>
        private void PaintBarLines(Graphics g)
        {
            RectangleF area = BarArea;
            using (Pen pen = new Pen(tickColor))
            {
                g.DrawLine(pen, area.Left, area.Top, area.Right, area.Top);
                g.DrawLine(pen, area.Left, area.Bottom, area.Right, area.Bottom);
            }
        }

        /// <summary>
        /// One bar per value, as high as its place between the smallest and largest value.
        /// </summary>
        private void PaintBars(Graphics g)
        {
            if (displayedData == null || displayedData.BarCount == 0)
                return;

            RectangleF area = BarArea;
            int count = displayedData.BarCount;
            // All gaps come out of the area first. Example: width 170, 5 bars, spacing 1.75 gives
            // (170 - 7) / 5 = 32.6 per bar; too many bars for the width makes this zero or less,
            // and nothing is drawn.
            float barWidth = (area.Width - barSpacing * (count - 1)) / count;
            if (barWidth <= 0)
                return;

            using (Brush brush = new SolidBrush(barColor))
            {
                for (int i = 0; i < count; i++)
                {
                    // The fraction is 0 for the smallest value, so that bar has no height, and 1
                    // for the largest, or for every bar when all values are equal.
                    float height = displayedData.GetBarFraction(i) * area.Height;
                    // Bars grow upward from the bottom line, so the top edge is the bottom minus
                    // the height.
                    g.FillRectangle(brush, area.Left + i * (barWidth + barSpacing), area.Bottom - height, barWidth, height);
                }
            }
        }

        /// <summary>
        /// The largest value beside the top line and the smallest beside the bottom line; the
        /// label area is made as wide as the wider of the two.
        /// </summary>
        private void PaintExternalLabels(Graphics g)
        {
            // Resetting the width lets the bar area take back the label space on the next paint.
            if (!showMinMaxLabels || displayedData == null)
            {
                labelAreaWidth = 0;
                return;
            }

            using (Font font = new Font(this.Font.FontFamily, fontSize))
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                string max = displayedData.ValueMaximum.ToString();
                string min = displayedData.ValueMinimum.ToString();
                SizeF maxSize = g.MeasureString(max, font);
                SizeF minSize = g.MeasureString(min, font);
                // LabelSpacing keeps a gap between the wider label and the bars.
                labelAreaWidth = Math.Max(maxSize.Width, minSize.Width) + LabelSpacing;
                // Each label is centred vertically on its line.
                g.DrawString(max, font, brush, sideMargin, topMargin - maxSize.Height / 2);
                g.DrawString(min, font, brush, sideMargin, this.Height - bottomMargin - minSize.Height / 2);
            }
        }

        /// <summary>
        /// A tick below the bottom line under each bar of the scale references.
        /// </summary>
        private void PaintScaleLabels(Graphics g)
        {
            if (displayedScaleReferences == null || displayedScaleReferences.BarCount == 0)
                return;

            RectangleF area = BarArea;
            int count = displayedScaleReferences.BarCount;
            // Equals one bar plus one gap when both series have the same count. Example: (170 +
            // 1.75) / 5 = 34.35 = 32.6 + 1.75.
            float step = (area.Width + barSpacing) / count;
            using (Pen pen = new Pen(tickColor))
            {
                for (int i = 0; i < count; i++)
                {
                    // Centres the tick under its bar: 34.35 - 1.75 = 32.6, halved gives 16.3 from
                    // the bar's left edge.
                    float x = area.Left + i * step + (step - barSpacing) / 2;
                    g.DrawLine(pen, x, area.Bottom, x, area.Bottom + tickLength);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
