/*
 * Draws a label's text centered in its client area, either horizontally or rotated so it reads
 * from bottom to top.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PidSelection {
    public class VerticalLabel : Label {
        private Orientation orientation;

        public Orientation Orientation {
            get { return orientation; }
            set {
                if (orientation != value) {
                    orientation = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Does not call base.OnPaint, so this drawing replaces the Label's own. For Vertical,
        /// rotating by -90 degrees and then shifting by the client bottom maps a point (x, y) to
        /// (y, Bottom - x), so width and height swap roles for centering. For example, with a
        /// height of 100 and a text width of 40, drawing starts at x 30 and the text spans from 70
        /// up to 30.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            string text = Text;
            if (!string.IsNullOrEmpty(text)) {
                Graphics graphics = e.Graphics;
                SizeF sizeF = graphics.MeasureString(text, Font);
                float num, num2;
                if (orientation == Orientation.Vertical) {
                    num = ClientRectangle.Height;
                    num2 = ClientRectangle.Width;
                    PointF render = new PointF(0, ClientRectangle.Bottom);
                    graphics.ResetTransform();
                    graphics.RotateTransform(-90f);
                    graphics.TranslateTransform(render.X, render.Y, MatrixOrder.Append);
                } else {
                    num = ClientRectangle.Width;
                    num2 = ClientRectangle.Height;
                }
                using (Brush brush = new SolidBrush(ForeColor)) {
                    graphics.DrawString(text, Font, brush, 0.5f * (num - sizeF.Width), 0.5f * (num2 - sizeF.Height));
                }
            }
        }
    }
}
