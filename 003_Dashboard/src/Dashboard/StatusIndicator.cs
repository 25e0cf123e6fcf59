/*
 * Draws a text label followed by a small 18 by 8 colour block whose colour follows the State rank:
 * red, yellow or lime green. Setting State to a different value invalidates the control so OnPaint
 * redraws it. Double buffering keeps those redraws from flickering.
 */
namespace Dashboard
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class StatusIndicator : UserControl
    {
        private string labelText;
        private Rank state;
        private IContainer components;

        public StatusIndicator()
        {
            this.InitializeComponent();
            DoubleBuffered = true;
        }

        /// <summary>
        /// Text drawn before the colour block. Unlike State, setting it does not call Invalidate,
        /// so new text appears on the next repaint.
        /// </summary>
        [Browsable(true)]
        public string LabelText
        {
            get => this.labelText;
            set => labelText = value;
        }

        public Rank State
        {
            get => this.state;
            set
            {
                if (this.state != value)
                {
                    this.state = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Any Rank outside the three listed cases falls back to red, the same as Primary.
        /// </summary>
        private Color IndicatorColor
        {
            get
            {
                switch (this.state)
                {
                    case Rank.Primary:
                        return Color.Red;

                    case Rank.Secondary:
                        return Color.Yellow;

                    case Rank.Tertiary:
                        return Color.LimeGreen;
                }

                return Color.Red;
            }
        }

        /// <summary>
        /// The text is drawn at the left padding and centred vertically. The block starts 2 pixels
        /// past the measured text width, is also centred, is filled with IndicatorColor and is then
        /// outlined in black by recolouring the same pen. For example, with no padding a
        /// 22-pixel-high control places the block at y = 0.5 × (22 − 8) = 7. Any exception while
        /// painting is swallowed.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                var displayRectangle = DisplayRectangle;
                var graphics = e.Graphics;
                var size = graphics.MeasureString(LabelText, Font);
                var left = (float)Padding.Left;
                using (var pen = new Pen(ForeColor))
                {
                    var num = 0.5f * (displayRectangle.Height - size.Height);
                    graphics.DrawString(LabelText, Font, pen.Brush, left, num);
                }
                using (var pen2 = new Pen(IndicatorColor, 1f))
                {
                    var y = 0.5f * (displayRectangle.Height - 8f);
                    var x = left + size.Width + 2f;
                    var rect = new Rectangle((int)x, (int)y, 18, 8);
                    graphics.FillRectangle(pen2.Brush, rect);
                    pen2.Color = Color.Black;
                    graphics.DrawRectangle(pen2, rect.X, rect.Y, rect.Width, rect.Height);
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            BackColor = Color.Transparent;
            Size = new Size(80, 22);
            ResumeLayout(false);
        }
    }
}
