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
        float labelAreaWidth;
        private Color backgroundControlColor = Color.Beige;
        private System.ComponentModel.IContainer components;
        private static readonly int LabelSpacing = 4;

        public SparklineControl()
        {
            this.InitializeComponent();
            // Transparent is also the left stop of the background gradient, so the fill fades from
            // the parent's colour into the beige.
            this.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// An exception thrown while resizing is passed to ErrorOccurred rather than out of the
        /// layout call.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                // The whole control is repainted, since bar widths and label positions depend on
                // the current size.
                this.Invalidate();
            }
            catch (Exception exception)
            {
                this.RaiseError(new ErrorEventArgs(exception));
            }
        }

        /// <summary>
        /// The order sets the layering: grid lines first, bars over them, then the labels on top.
        /// </summary>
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
            // The brush is built from ClientRectangle; it must be disposed after each paint to
            // release its GDI handle.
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
