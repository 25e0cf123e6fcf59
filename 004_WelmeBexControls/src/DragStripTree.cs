/*
 * User control that draws a starting-tree signal: a vertical pole crossed by five horizontal arms,
 * each carrying a light at both ends. Five boolean properties, three amber then green then red,
 * map to arms 0 to 4 from top to bottom, and each setter repaints only when its value changes.
 * OnPaint draws the arms first and the pole last over their centres. Every dimension is derived
 * from the current client size, so a resize triggers a repaint. GetAmberColor turns an arm's flag
 * into the rim and centre colours of its radial-gradient lights.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class DragStripTree : UserControl
    {
        private bool m_amberLight1On;
        private bool m_amberLight2On;
        private bool m_amberLight3On;
        private bool m_greenLightOn;
        private bool m_redLightOn;
        private IContainer components;

        public DragStripTree()
        {
            this.InitializeComponent();
        }

        private int PoleWidth
        {
            // Sizes derive from the smaller of the width and half the height, which keeps the tree
            // in proportion inside a tall or wide area. With the default 266 x 275 this is
            // min(266, 137) = 137, so the pole is 137 / 6 = 22 px wide.
            get { return Math.Min(this.ClientRectangle.Width, this.ClientRectangle.Height / 2) / 6; }
        }

        private int LightDiameter
        {
            // Same basis as PoleWidth: 137 / 4 = 34 px at the default size.
            get { return Math.Min(this.ClientRectangle.Width, this.ClientRectangle.Height / 2) / 4; }
        }

        public bool AmberLight1On
        {
            get { return this.m_amberLight1On; }

            set
            {
                if (this.m_amberLight1On != value)
                {
                    this.m_amberLight1On = value;
                    this.Invalidate();
                }
            }
        }

        public bool AmberLight2On
        {
            get { return this.m_amberLight2On; }

            set
            {
                if (this.m_amberLight2On != value)
                {
                    this.m_amberLight2On = value;
                    this.Invalidate();
                }
            }
        }

        public bool AmberLight3On
        {
            get { return this.m_amberLight3On; }

            set
            {
                if (this.m_amberLight3On != value)
                {
                    this.m_amberLight3On = value;
                    this.Invalidate();
                }
            }
        }

        public bool GreenLightOn
        {
            get
            {
                return this.m_greenLightOn;
            }

            set
            {
                if (this.m_greenLightOn != value)
                {
                    this.m_greenLightOn = value;
                    this.Invalidate();
                }
            }
        }

        public bool RedLightOn
        {
            get
            {
                return this.m_redLightOn;
            }

            set
            {
                if (this.m_redLightOn != value)
                {
                    this.m_redLightOn = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Writes the fields directly and invalidates once, instead of going through the setters,
        /// each of which would invalidate. Passing true leaves the red light as it was.
        /// </summary>
        public void TurnAllLightsOff(bool ignoreRedLight)
        {
            this.m_amberLight1On = false;
            this.m_amberLight2On = false;
            this.m_amberLight3On = false;
            this.m_greenLightOn = false;
            if (!ignoreRedLight)
            {
                this.m_redLightOn = false;
            }

            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Every dimension depends on ClientRectangle, so the whole control is repainted on
            // resize.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Any exception thrown while painting is caught and discarded, and the paint pass ends
            // at that point.
            try
            {
                var g = e.Graphics;
                var rc = this.ClientRectangle;
                var middle = rc.Width / 2;
                // Arms are drawn first so that the pole, drawn after them, covers their middle
                // sections.
                for (var i = 0; i < 5; i++)
                {
                    this.PaintArm(g, rc, i);
                }

                var poleWidth = this.PoleWidth;
                var pole = new Rectangle(middle - poleWidth / 2, 0, poleWidth, rc.Height);
                g_RenderRectangle(g, pole, LinearGradientMode.Horizontal);
            }
            catch (Exception)
            {
            }
        }

        void PaintArm(Graphics g, Rectangle rc, int armNumber)
        {
            // Half the pole width is used as the arm thickness: 11 px at the default size.
            var poleWidth = this.PoleWidth / 2;
            var lightDiameter = this.LightDiameter;
            var mode = g.SmoothingMode;

            // Three fifths of the same basis: 137 * 3 / 5 = 82 px at the default size. Multiplying
            // first keeps integer precision.
            var armWidth = Math.Min(this.ClientRectangle.Width, this.ClientRectangle.Height / 2) * 3 / 5;
            var halfArmWidth = armWidth / 2;

            var middle = rc.Width / 2;
            // Arm centres sit at 1/6 to 5/6 of the height. For arm 0 at height 275: 275 / 6 = 45,
            // minus 11 / 2 = 5, gives a top of 40.
            var top = rc.Height * (armNumber + 1) / 6 - poleWidth / 2;
            var rect = new Rectangle(middle - halfArmWidth, top, armWidth, poleWidth);
            this.g_RenderRectangle(g, rect, LinearGradientMode.Vertical);

            Color otherColor;
            var color = GetAmberColor(armNumber, out otherColor);

            // The previous mode was saved above and is restored at the end, so the pole drawn
            // afterwards uses the caller's setting.
            g.SmoothingMode = SmoothingMode.HighQuality;

            using (var blackPen = new Pen(Color.Black, 1.5f))
            using (var grayPen = new Pen(Color.Gray))
            {
                // The first light is centred on the arm's left end.
                var lightCircleRect = new Rectangle(rect.X - lightDiameter / 2, rect.Y + rect.Height / 2 - lightDiameter / 2,
                    lightDiameter, lightDiameter);
                var fillCircleRect = lightCircleRect;
                // A gray disc 4 px larger on each side forms a ring around the light.
                fillCircleRect.Inflate(4, 4);
                g.FillPie(grayPen.Brush, fillCircleRect, 0, 360);
                g.DrawArc(blackPen, fillCircleRect, 0, 360);
                using (var path = new GraphicsPath())
                {
                    path.AddPie(lightCircleRect, 0, 360);
                    // The path gradient blends from the centre colour outward to the rim colour,
                    // which gives the lit or unlit lamp look.
                    using (var brush = new PathGradientBrush(path))
                    {
                        brush.CenterColor = otherColor;
                        brush.SurroundColors = new[] { color };
                        g.FillPie(brush, lightCircleRect, 0, 360);
                        g.DrawArc(blackPen, lightCircleRect, 0, 360);
                    }
                }

                // Shifting by the arm width puts the second light's centre on the arm's right end.
                lightCircleRect.Offset(rect.Width, 0);
                fillCircleRect = lightCircleRect;
                fillCircleRect.Inflate(4, 4);
                g.FillPie(grayPen.Brush, fillCircleRect, 0, 360);
                g.DrawArc(blackPen, fillCircleRect, 0, 360);
                using (var path = new GraphicsPath())
                {
                    path.AddPie(lightCircleRect, 0, 360);
                    using (var brush = new PathGradientBrush(path))
                    {
                        brush.CenterColor = otherColor;
                        brush.SurroundColors = new[] { color };
                        g.FillPie(brush, lightCircleRect, 0, 360);
                        g.DrawArc(blackPen, lightCircleRect, 0, 360);
                    }
                }
            }

            g.SmoothingMode = mode;
        }

        void g_RenderRectangle(Graphics g, Rectangle rect, LinearGradientMode gradientMode)
        {
            // Gray, then light gray, then gray across the rectangle gives a rounded bar look:
            // horizontal for the pole, vertical for the arms. This blend replaces the two colours
            // passed to the brush constructor.
            var cb = new ColorBlend(3);
            cb.Colors[0] = Color.Gray;
            cb.Colors[1] = Color.Gainsboro;
            cb.Colors[2] = Color.Gray;
            cb.Positions[0] = 0.0f;
            cb.Positions[1] = 0.5f;
            cb.Positions[2] = 1.0f;
            using (var brush = new LinearGradientBrush(rect, Color.Gray, Color.Gainsboro, gradientMode))
            {
                brush.InterpolationColors = cb;
                g.FillRectangle(brush, rect);
            }

            using (var pen = new Pen(Color.Black, 2))
            {
                g.DrawRectangle(pen, rect);
            }
        }

        Color GetAmberColor(int armNumber, out Color centerColor)
        {
            // Arms 1 and 2 leave this value alone, so their lights always have an OldLace centre;
            // only the rim colour shows whether they are on.
            centerColor = Color.OldLace;
            switch (armNumber)
            {
                case 0:
                    if (this.m_amberLight1On)

                    {
                        centerColor = Color.White;
                        return Color.Yellow;
                    }

                    centerColor = Color.OldLace;
                    return Color.DarkKhaki;
                case 1: return (this.m_amberLight2On) ? Color.Yellow : Color.DarkKhaki;
                case 2: return (this.m_amberLight3On) ? Color.Yellow : Color.DarkKhaki;
                case 3:
                    if (this.m_greenLightOn)
                    {
                        centerColor = Color.White;
                        return Color.Green;
                    }

                    // Unlit green and red lights keep a dark centre colour with a black rim.
                    centerColor = Color.DarkGreen;
                    return Color.Black;
                case 4:
                    if (this.m_redLightOn)
                    {
                        centerColor = Color.White;
                        return Color.Red;
                    }

                    centerColor = Color.Maroon;
                    return Color.Black;
                // Only arms 0 to 4 exist, and OnPaint passes no other value.
                default: throw new ArgumentException("Invalid armNumber");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "DragStripTree";
            this.Size = new Size(266, 275);

            this.ResumeLayout(false);
        }
    }
}
