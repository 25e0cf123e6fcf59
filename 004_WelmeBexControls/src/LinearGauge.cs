/*
 * Draws a gauge whose scale runs from MinValue to MaxValue, with evenly spaced labelled ticks,
 * unlabelled ticks between them, an optional caption and a triangular needle at CurrentValue.
 * OnPaintBackground draws the gradient body, border, ticks and caption, and OnPaint then draws the
 * needle on top; both place things along the scale through the value-to-pixel mapping in
 * GetCoordinates. That mapping reads dispBounds, which RecalculateRegions rebuilds from the client
 * size, font height and border width, while the labelled tick values come from
 * CalculateMinorTicksValue, which has to rerun whenever the range or spacing changes. With
 * Horizontal orientation values run along the vertical axis with the maximum at the top; with
 * Vertical they run left to right. Paint and resize errors are caught and raised through a static
 * event, and one docked child can be added whose mouse, focus, paint and click events are
 * forwarded to the base-class handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelmeBex.Controls
{

    /// <summary>
    /// Layout depends on three pieces of state that the property setters keep in step: the range
    /// (minValue, maxValue), the spacing distanceBetweenMajorTicks and the pixel span dispBounds.
    /// </summary>
    public class LinearGauge : EditableControl
    {
        /// <summary>
        /// Holds the pixel span the scale is mapped into. Each setter is ignored unless minimum
        /// stays below maximum (and minimum is zero or more), and Width and Height are recomputed
        /// on every accepted change. Because rejected values are dropped silently, the order in
        /// which the four bounds are assigned matters: with XMaximum at 80, setting XMinimum to 90
        /// leaves it unchanged.
        /// </summary>
        class RectRegion
        {
            private int xMinimum;
            private int xMaximum;
            int width;
            int yMinimum;
            int yMaximum;
            int height;
            public int XMinimum
            {
                get
                {
                    return xMinimum;
                }
                set
                {
                    if (value >= 0 && value < xMaximum)
                    {
                        xMinimum = value;
                        this.width = this.xMaximum - this.xMinimum;
                    }
                }
            }

            public int XMaximum
            {
                get
                {
                    return xMaximum;
                }
                set
                {
                    if (value > xMinimum)
                    {
                        xMaximum = value;
                        this.width = this.xMaximum - this.xMinimum;
                    }
                }
            }

            public int Width
            {
                get
                {
                    return width;
                }
            }

            public int YMinimum
            {
                get
                {
                    return yMinimum;
                }
                set
                {
                    if (value >= 0 && value < yMaximum)
                    {
                        yMinimum = value;
                        this.height = this.yMaximum - this.yMinimum;
                    }
                }
            }

            public int YMaximum
            {
                get
                {
                    return yMaximum;
                }
                set
                {
                    if (value > yMinimum)
                    {
                        yMaximum = value;
                        this.height = this.yMaximum - this.yMinimum;
                    }
                }
            }

            public int Height
            {
                get
                {
                    return height;
                }
            }
        }

        /// <summary>
        /// GetCoordinates reads the extent of this span along the value axis and half its extent
        /// across it.
        /// </summary>
        RectRegion dispBounds = new RectRegion();
        private int borderWidth = 4;
        /// <summary>
        /// The defaults form one consistent scale: a range of 30 over 7 labelled ticks gives a
        /// spacing of 30 / (7 - 1) = 5, with 4 unlabelled ticks between each pair.
        /// </summary>
        private double minValue = -15;
        private double maxValue = 15;
        private int numberOfMinorTicks = 4;
        private int numberOfMajorTicks = 7;
        private double distanceBetweenMajorTicks = 5;
        private Color backColor1 = Color.Black;
        private Color backColor2 = Color.Gray;
        private Color needleColor1 = Color.Red;
        private Color needleColor2 = Color.Pink;
        private Color borderColor1 = Color.Gray;
        private Color borderColor2 = Color.Black;
        private int decimalsNumber;
        /// <summary>
        /// Values of the labelled ticks, rebuilt by CalculateMinorTicksValue and enumerated by
        /// DrawTicks on every paint.
        /// </summary>
        double[] minorTicksValue;
        /// <summary>
        /// Starts at Horizontal, the enum's zero value, in which values map to the vertical axis.
        /// </summary>
        private Orientation orientation;
        private string name;
        private double currentValue;
        /// <summary>
        /// Font for tick labels only; Font itself is used for the caption and for the inset
        /// computed in RecalculateRegions.
        /// </summary>
        private Font numberFont;
        private System.ComponentModel.IContainer components;

        public LinearGauge()
        {
            // Cloned so NumberFont starts as its own Font object rather than the same instance as
            // Font.
            numberFont = (Font)Font.Clone();

            // With these styles the control paints itself entirely in OnPaintBackground and
            // OnPaint onto a double buffer, so the body and needle appear together instead of
            // flickering through separate erase and draw passes.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            // Runs before RecalculateRegions so the regions are computed from the size set here.
            InitializeComponent();

            RecalculateRegions();
            // Has to run before the first paint, since DrawTicks enumerates minorTicksValue.
            CalculateMinorTicksValue();

            // Tick lines, tick labels and the caption are all drawn with a pen of this colour.
            ForeColor = Color.White;
        }

        /// <summary>
        /// Sets both the border pen width and part of the inset in RecalculateRegions, so a change
        /// rebuilds the regions before repainting.
        /// </summary>
        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                if (borderWidth != value)
                {
                    borderWidth = value;
                    RecalculateRegions();
                    Invalidate();
                }
            }
        }

        public double MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                // A value not below maxValue is ignored. An accepted value keeps the labelled tick
                // count and recomputes the spacing instead, e.g. MinValue 0 with MaxValue 15 and 7
                // ticks gives 15 / 6 = 2.5.
                if (value < maxValue)
                {
                    minValue = value;
                    // The spacing field is written directly, bypassing the
                    // DistanceBetweenMajorTicks setter, so the tick values are rebuilt explicitly
                    // on the next line.
                    distanceBetweenMajorTicks = (maxValue - minValue) / (numberOfMajorTicks - 1);
                    CalculateMinorTicksValue();
                    Invalidate();
                }
            }
        }

        public double MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                // Mirrors MinValue: accepted only above minValue, keeping the tick count and
                // rescaling the spacing.
                if (value > minValue)
                {
                    maxValue = value;
                    distanceBetweenMajorTicks = (maxValue - minValue) / (numberOfMajorTicks - 1);
                    CalculateMinorTicksValue();
                    Invalidate();
                }
            }
        }

        public double CurrentValue
        {
            get
            {
                return currentValue;
            }
            set
            {
                // Clamped into the current range, e.g. 20 with the default range becomes 15. The
                // clamp uses the range in force at assignment; later range changes do not revisit
                // currentValue.
                currentValue = value;

                currentValue = Math.Max(currentValue, minValue);
                currentValue = Math.Min(currentValue, maxValue);

                Invalidate();
            }
        }

        public int NumberOfMinorTicks
        {
            get
            {
                return numberOfMinorTicks;
            }
            set
            {
                // No tick values need rebuilding: DrawTicks derives unlabelled tick positions from
                // this count on each paint.
                if (numberOfMinorTicks != value)
                {
                    numberOfMinorTicks = value;
                    Invalidate();
                }
            }
        }

        public int NumberOfMajorTicks
        {
            get
            {
                return numberOfMajorTicks;
            }
            set
            {
                numberOfMajorTicks = value;
                // Goes through the DistanceBetweenMajorTicks property, so tick values are rebuilt
                // only when the spacing actually changes. The division is done in double
                // arithmetic, so a count of 1 yields infinity rather than an exception.
                DistanceBetweenMajorTicks = (maxValue - minValue) / (numberOfMajorTicks - 1);
                Invalidate();
            }
        }

        public double DistanceBetweenMajorTicks
        {
            get
            {
                return distanceBetweenMajorTicks;
            }
            set
            {
                // Can be set on its own; the number of labelled ticks then follows from the range
                // and this spacing, not from NumberOfMajorTicks (see CalculateMinorTicksValue).
                if (distanceBetweenMajorTicks != value)
                {
                    distanceBetweenMajorTicks = value;
                    CalculateMinorTicksValue();
                    Invalidate();
                }
            }
        }

        public Color BackColor1
        {
            get
            {
                return backColor1;
            }
            set
            {
                backColor1 = value;
                Invalidate();
            }
        }

        public Color BackColor2
        {
            get
            {
                return backColor2;
            }
            set
            {
                backColor2 = value;
                Invalidate();
            }
        }

        public Color NeedleColor1
        {
            get
            {
                return needleColor1;
            }
            set
            {
                needleColor1 = value;
                Invalidate();
            }
        }

        public Color NeedleColor2
        {
            get
            {
                return needleColor2;
            }
            set
            {
                if (needleColor2 != value)
                {
                    needleColor2 = value;
                    Invalidate();
                }
            }
        }

        public Color BorderColor1
        {
            get
            {
                return borderColor1;
            }
            set
            {
                if (borderColor1 != value)
                {
                    borderColor1 = value;
                    Invalidate();
                }
            }
        }

        public Color BorderColor2
        {
            get
            {
                return borderColor2;
            }
            set
            {
                if (borderColor2 != value)
                {
                    borderColor2 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Number of decimals Math.Round keeps in tick labels; with 0, whole numbers are shown and
        /// a midpoint rounds to even, so 2.5 is shown as 2.
        /// </summary>
        public int NumberOfDecimalsDisplay
        {
            get
            {
                return decimalsNumber;
            }
            set
            {
                if (decimalsNumber != value)
                {
                    decimalsNumber = value;
                    Invalidate();
                }
            }
        }

        public Orientation Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                if (orientation != value)
                {
                    // Orientation swaps which axis carries the values, so the regions are rebuilt.
                    orientation = value;
                    RecalculateRegions();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Caption drawn by RenderBackground; a null or empty value draws no caption.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                Invalidate();
            }
        }

        public Font NumberFont
        {
            get
            {
                return numberFont;
            }
            set
            {
                numberFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Overridden so that changing the caption font repaints the control.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Draws the body, border, ticks and caption in that order inside the rectangle shrunk by
        /// one pixel on each side. The fill is a top-to-bottom gradient from BackColor1 to
        /// BackColor2 and the border a diagonal gradient stroked at borderWidth, centred on the
        /// outline so half of it falls inside the body.
        /// </summary>
        void RenderBackground(Graphics g, Rectangle container)
        {
            container.Inflate(-1, -1);
            using (GraphicsPath gp = new GraphicsPath())
            {
                RenderRectangleRounded(gp, container, 1);

                using (LinearGradientBrush lb = new LinearGradientBrush(container, BackColor1, BackColor2, LinearGradientMode.Vertical))
                {
                    using (Pen p = new Pen(lb))
                    {
                        g.FillPath(p.Brush, gp);
                    }
                }

                using (LinearGradientBrush lb = new LinearGradientBrush(container, BorderColor1, BorderColor2, LinearGradientMode.ForwardDiagonal))
                {
                    using (Pen p = new Pen(lb))
                    {
                        p.Width = borderWidth;
                        g.DrawPath(p, gp);
                    }
                }
            }

            using (Pen whitePen = new Pen(ForeColor))
            {
                // Ticks are drawn over the filled body; the caption is measured with Font while
                // tick labels use numberFont.
                DrawTicks(g, container, whitePen);

                if (!String.IsNullOrEmpty(name))
                {
                    SizeF nameSize = g.MeasureString(name, Font);
                    PointF namePoint;

                    if (orientation == Orientation.Horizontal)
                    {
                        // Rotated by -90 degrees the caption reads bottom to top, so width and
                        // height swap roles: nameSize.Height sets its distance from the right
                        // edge, leaving half a border width clear, and nameSize.Width centres it
                        // vertically.
                        namePoint = new PointF((container.Width - borderWidth / 2 - nameSize.Height), container.Bottom - 0.5f * (container.Height - nameSize.Width));
                        g.RotateTransform(-90f);
                        // Append applies the translation after the rotation, so the text origin
                        // lands at namePoint in unrotated coordinates; ResetTransform then keeps
                        // the rotation from affecting later drawing on this Graphics.
                        g.TranslateTransform(namePoint.X, namePoint.Y, MatrixOrder.Append);
                        g.DrawString(name, Font, whitePen.Brush, 0, 0);
                        g.ResetTransform();
                    }
                    else
                    {
                        // Centred horizontally, with the text bottom half a border width above the
                        // container bottom.
                        namePoint = new PointF((0.5f * (container.Width - nameSize.Width)), container.Height - borderWidth / 2 - nameSize.Height);
                        g.DrawString(name, Font, whitePen.Brush, namePoint);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a filled triangle whose tip sits 7.5 pixels off the scale's centre line at
        /// currentValue and whose 18-pixel base lies 15 pixels further out. For Horizontal it lies
        /// to the right and points left at the value, e.g. centre (40, 94) gives tip (47.5, 94) and
        /// base corners (62.5, 85) and (62.5, 103); for Vertical it lies below and points up.
        /// </summary>
        void DrawNeedle(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF arrowCenter, arrowTopLeft, arrowBottomLeft;
            PointF arrowLeftAux;
            PointF arrowRightAux;

            PointF centerPoint = GetCoordinates(currentValue);

            if (orientation == Orientation.Horizontal)
            {
                centerPoint.X += 7.5f;

                arrowCenter = centerPoint;
                arrowCenter.X += 15f;
                arrowCenter.Y -= 9f;

                arrowTopLeft = centerPoint;
                arrowTopLeft.X += 15f;
                arrowTopLeft.Y += 9f;

                arrowLeftAux = new PointF(centerPoint.X, arrowCenter.Y);
                arrowRightAux = new PointF(arrowTopLeft.X, arrowTopLeft.Y);
            }
            else
            {
                centerPoint.Y += 7.5f;

                arrowCenter = centerPoint;
                arrowCenter.X += 9f;
                arrowCenter.Y += 15f;

                arrowTopLeft = centerPoint;
                arrowTopLeft.X -= 9f;
                arrowTopLeft.Y += 15f;

                arrowLeftAux = new PointF(centerPoint.X, centerPoint.Y);
                arrowRightAux = new PointF(arrowCenter.X, arrowCenter.Y);
            }

            // The gradient runs from needleColor1 at the tip towards needleColor2 at the base, and
            // the black outline is drawn after the fill so it stays visible.
            using (LinearGradientBrush lb = new LinearGradientBrush(arrowLeftAux, arrowRightAux, needleColor1, needleColor2))
            {
                g.FillPolygon(lb, new[] { new PointF(centerPoint.X, centerPoint.Y), new PointF(arrowCenter.X, arrowCenter.Y), new PointF(arrowTopLeft.X, arrowTopLeft.Y) });
            }

            using (Pen bp = new Pen(Color.Black))
            {
                g.DrawPolygon(bp, new[] { centerPoint, arrowCenter, arrowTopLeft });
            }
        }

        /// <summary>
        /// Labelled ticks are centred on the middle of the cross axis with a half-length of one
        /// tenth of the half extent; unlabelled ticks use half that. For a container 80 wide in
        /// Horizontal, the centre is 40 and the half-length 4, so labelled ticks span x 36 to 44
        /// and unlabelled ones 38 to 42.
        /// </summary>
        void DrawTicks(Graphics g, Rectangle container, Pen p)
        {
            Point tickLeftPoint, tickRightPoint;
            int containerWidth;

            if (orientation == Orientation.Horizontal)
            {
                containerWidth = container.Width / 2;
            }
            else
            {
                containerWidth = container.Height / 2;
            }

            int centerTicksSize = containerWidth / 10;
            int minorTicksSize = centerTicksSize / 2;

            int minorTicksLeftStart = containerWidth - centerTicksSize;
            int minorTicksRightStart = containerWidth + centerTicksSize;


            int minorTicksLeftFinish = containerWidth - minorTicksSize;
            int minorTicksRightFinish = containerWidth + minorTicksSize;

            foreach (double tickValue in minorTicksValue)
            {
                // y holds the position along the value axis in both orientations: the point's Y
                // for Horizontal and its X for Vertical.
                int y;
                if (orientation == Orientation.Horizontal)
                {
                    y = GetCoordinates(tickValue).Y;
                    tickLeftPoint = new Point(minorTicksLeftStart, y);
                    tickRightPoint = new Point(minorTicksRightStart, y);
                }
                else
                {
                    y = GetCoordinates(tickValue).X;
                    tickLeftPoint = new Point(y, minorTicksLeftStart);
                    tickRightPoint = new Point(y, minorTicksRightStart);
                }

                g.DrawLine(p, tickLeftPoint, tickRightPoint);

                string tickShowedValue = Math.Round(tickValue, decimalsNumber).ToString();
                SizeF stringSize = g.MeasureString(tickShowedValue, numberFont);
                // Labels sit at the outer start of the tick: right-aligned to its left and centred
                // on it for Horizontal, centred above it for Vertical.
                if (orientation == Orientation.Horizontal)
                {
                    g.DrawString(tickShowedValue, numberFont, p.Brush, minorTicksLeftStart - stringSize.Width, y - stringSize.Height / 2);
                }
                else
                {
                    g.DrawString(tickShowedValue, numberFont, p.Brush, y - stringSize.Width / 2, minorTicksLeftStart - stringSize.Height);
                }

                // Unlabelled ticks split each spacing into numberOfMinorTicks + 1 steps, e.g. 5 /
                // (4 + 1) = 1 gives ticks at +1 to +4. Those at or past maxValue are skipped, so
                // none extend beyond the end of the scale.
                double minorTicksDistance = distanceBetweenMajorTicks / (numberOfMinorTicks + 1);
                for (int j = 1; j <= numberOfMinorTicks; j++)
                {
                    double nextMinorTick = tickValue + j * minorTicksDistance;
                    if (nextMinorTick < maxValue)
                    {
                        if (orientation == Orientation.Horizontal)
                        {
                            y = GetCoordinates(nextMinorTick).Y;
                            tickLeftPoint = new Point(minorTicksLeftFinish, y);
                            tickRightPoint = new Point(minorTicksRightFinish, y);
                        }
                        else
                        {
                            y = GetCoordinates(nextMinorTick).X;
                            tickLeftPoint = new Point(y, minorTicksLeftFinish);
                            tickRightPoint = new Point(y, minorTicksRightFinish);
                        }

                        g.DrawLine(p, tickLeftPoint, tickRightPoint);
                    }
                }
            }
        }

        /// <summary>
        /// Fills minorTicksValue with the values DrawTicks labels: as many whole spacings as fit in
        /// the range, plus one for the first tick, with any leftover split evenly between both
        /// ends.
        /// </summary>
        void CalculateMinorTicksValue()
        {
            int minorTicksQuantity = (int)((maxValue - minValue) / distanceBetweenMajorTicks);

            double pointToPointSize = distanceBetweenMajorTicks * minorTicksQuantity;
            double offset = 0.5 * (maxValue - minValue - pointToPointSize);

            // With the default range 30 and spacing 5 there are 6 whole steps, no offset and 7
            // values from -15 to 15; a range 0 to 10 with spacing 3 gives 3 steps, offset 0.5 and
            // values 0.5, 3.5, 6.5 and 9.5.
            if (minValue + offset + pointToPointSize + distanceBetweenMajorTicks <= maxValue)
            {
                minorTicksQuantity += 2;
            }
            else
            {
                minorTicksQuantity += 1;
            }

            minorTicksValue = new Double[minorTicksQuantity];

            for (int i = 0; i < minorTicksValue.Length; i++)
            {
                minorTicksValue[i] = minValue + offset + i * distanceBetweenMajorTicks;
            }
        }

        /// <summary>
        /// Maps a value linearly onto dispBounds, rounding to the nearest pixel by adding 0.5
        /// before truncating. For Horizontal, maxValue maps to YMinimum at the top and minValue to
        /// YMinimum + Height, e.g. Height 160, YMinimum 14 and the default range put 0 at 160 / 30
        /// * 15 + 14 = 94; for Vertical, minValue maps to XMinimum on the left.
        /// </summary>
        Point GetCoordinates(double value)
        {
            Point point;

            if (orientation == Orientation.Horizontal)
            {
                double yConversionFactor = dispBounds.Height / (maxValue - minValue);
                point = new Point(dispBounds.Width / 2, (int)(yConversionFactor * (maxValue - value) + dispBounds.YMinimum + 0.5));
            }
            else
            {
                double xConversionFactor = dispBounds.Width / (maxValue - minValue);
                point = new Point((int)((value - minValue) * xConversionFactor + dispBounds.XMinimum + 0.5), dispBounds.Height / 2);
            }
            return point;
        }

        /// <summary>
        /// Along the value axis the span is inset at each end by half the font height plus the
        /// border width, then 4 more pixels; across it, the span covers the client area less 4
        /// pixels on each side on X, which the final two lines apply in both orientations.
        /// </summary>
        void RecalculateRegions()
        {
            if (orientation == Orientation.Horizontal)
            {
                dispBounds.XMinimum = 0;
                dispBounds.XMaximum = ClientSize.Width;
                dispBounds.YMinimum = Font.Height / 2 + borderWidth;
                dispBounds.YMaximum = ClientSize.Height - dispBounds.YMinimum;
                // The extra 4 pixels are added only after YMaximum has been derived from YMinimum,
                // so both ends get the same total inset.
                dispBounds.YMinimum += 4;
                dispBounds.YMaximum -= 4;
            }
            else
            {
                dispBounds.XMinimum = Font.Height / 2 + borderWidth;
                dispBounds.XMaximum = ClientSize.Width - dispBounds.XMinimum;
                dispBounds.YMinimum = 0;
                dispBounds.YMaximum = ClientSize.Height;
            }

            dispBounds.XMinimum += 4;
            dispBounds.XMaximum -= 4;
        }

        /// <summary>
        /// Accepts a single child, docked to fill the gauge; a second call throws
        /// InvalidOperationException. The child's mouse, focus, paint and click events, and those
        /// of its descendants present at the time of the call, are hooked so they reach this
        /// control's base handlers.
        /// </summary>
        public void AddControl(Control control)
        {
            if (Controls.Count > 0)
            {
                throw new InvalidOperationException("Only one child control can be added.");
            }

            control.Dock = DockStyle.Fill;

            Controls.Add(control);
            this.RecurseAddChildEvents(control);
        }

        /// <summary>
        /// Unhooks the handlers from the given control only, not from its descendants, and removes
        /// it when it is a direct child; null or a non-child is ignored.
        /// </summary>
        private void DetachChildEvents(Control item)
        {
            if ((item != null) && this.Controls.Contains(item))
            {
                item.MouseDown -= new MouseEventHandler(this.OnInnerMouseDown);
                item.MouseUp -= new MouseEventHandler(this.OnInnerMouseUp);
                item.MouseMove -= new MouseEventHandler(this.OnInnerMouseMove);
                item.GotFocus -= new EventHandler(this.OnInnerGotFocus);
                item.LostFocus -= new EventHandler(this.OnInnerLostFocus);
                item.Paint -= new PaintEventHandler(this.OnInnerPaint);
                item.Click -= new EventHandler(this.OnInnerClick);
                this.Controls.Remove(item);
            }
        }

        private void RecurseAddChildEvents(Control item)
        {
            AddChildEvents(item);

            foreach (Control c in item.Controls)
            {
                this.RecurseAddChildEvents(c);
            }
        }

        private void AddChildEvents(Control item)
        {
            {
                item.MouseDown += new MouseEventHandler(this.OnInnerMouseDown);
                item.MouseUp += new MouseEventHandler(this.OnInnerMouseUp);
                item.MouseMove += new MouseEventHandler(this.OnInnerMouseMove);
                item.GotFocus += new EventHandler(this.OnInnerGotFocus);
                item.LostFocus += new EventHandler(this.OnInnerLostFocus);
                item.Paint += new PaintEventHandler(this.OnInnerPaint);
                item.Click += new EventHandler(this.OnInnerClick);

                if (item is EditableControl)
                {
                    ((EditableControl)item).AllowDesignTime = false;
                }
            }
        }

        /// <summary>
        /// Each of these handlers passes the child's event args unchanged to the base-class method,
        /// so mouse coordinates stay relative to the child and this class's overrides, such as the
        /// needle drawing in OnPaint, are not run.
        /// </summary>
        private void OnInnerMouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private void OnInnerMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void OnInnerMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void OnInnerLostFocus(object sender, EventArgs e)
        {
            base.OnLostFocus(e);
        }

        private void OnInnerGotFocus(object sender, EventArgs e)
        {
            base.OnGotFocus(e);
        }

        private void OnInnerPaint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void OnInnerClick(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// Runs after OnPaintBackground, so the needle lands over the body and ticks. Exceptions
        /// are reported through ErrorOccurred instead of being rethrown out of the paint handler.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);

                this.DrawNeedle(e.Graphics);
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Body, border and cross-axis tick placement use DisplayRectangle, while positions
                // along the scale come from dispBounds.
                this.RenderBackground(e.Graphics, this.DisplayRectangle);
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            try
            {
                base.OnResize(e);

                // Regions depend on ClientSize, so every resize rebuilds them and repaints the
                // whole control.
                this.RecalculateRegions();
                this.Invalidate();
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        /// <summary>Occurs when an exception occurs.</summary>
        public static event EventHandler<ExceptionEventArgs> ErrorOccurred;

        protected static void OnErrorOccurred(object sender, ExceptionEventArgs e)
        {
            // ErrorOccurred is static, so one subscription receives errors from every gauge, with
            // sender telling which one raised it. Copying the delegate to a local first keeps a
            // handler removed between the null check and the call from causing a null reference.
            EventHandler<ExceptionEventArgs> handler = ErrorOccurred;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The components container, when present, is disposed only on an explicit dispose; the
        /// base class then releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LinearGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "LinearGauge";
            this.Size = new System.Drawing.Size(82, 188);
            this.ResumeLayout(false);
        }
    }
}
