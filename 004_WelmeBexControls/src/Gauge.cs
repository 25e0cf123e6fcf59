namespace WelmeBex.Controls
{
    using Utilities.MainThreadDispatching;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// This component represents an analog dial.
    /// </summary>
    public partial class Gauge : EditableControl
    {
        #region Instance Fields

        private Bitmap backgroundImage;

        private readonly bool doNotDraw;

        private double displayedValue;

        private double lastDisplayedValue;

        private bool exiting;

        Thread thread;

        // Angles of gauge control.
        private float sweepAngle = 300;
        private float startAngle = 120;

        // Values of the gauge.
        private string display = string.Empty;
        private int numTicks = 10;
        private int numMinorTicks = 3;
        private int minVal;
        private int maxVal = 200;
        private double currentVal;
        private string currentValtoString;

        private double digitalDisplayMultiplier = 1;

        // Colours.
        private Color _BackColor1 = Color.FromArgb(41, 41, 41);
        private Color _BackColor2 = Color.FromArgb(25, 25, 25);
        private Color _TextColor = Color.White;
        private Color _NeedleColor1 = Color.FromArgb(209, 131, 100);
        private Color _NeedleColor2 = Color.FromArgb(209, 131, 100);
        private Color _BorderColor1 = Color.FromArgb(240, 245, 240);
        private Color _BorderColor2 = Color.FromArgb(96, 97, 96);
        private Color _RedLine = Color.Red;

        // Size of the gauge border.
        private int borderWidth = 14;

        // String format.
        private int numDec = 0;
        private string strFormat;

        // Red line starts at this value.
        private float redLineStart = 0;

        //Numbers font.
        private Font numFont;

        // Bottom string below the digital display.
        private string bottomLabel;

        /// <summary>
        /// The size of the tick marks.
        /// </summary>
        private int _TickLength = 10;

        // Flags determining whether to display ticks, the reading, and the name.
        private bool showTick = true;
        private bool showValue = true;
        private bool showName = true;

        // Flags for making a perfect circle.
        private bool isSquare = true;

        // Refresh rate of the needle in milliseconds.
        private int refreshInterval = 50;

        private IContainer components;

        private SimpleMovingAverage filter;

        private TimedFlag rateLimiter;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Gauge"/> class.
        /// </summary>
        public Gauge() : this(false, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Gauge"/> class.
        /// </summary>
        public Gauge(bool noDrawingThread) : this(false, noDrawingThread) { }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal Gauge(bool doNotDrawFlagAddedForDesignerView, bool noDrawingThread)
        {
            // The filter eases the displayed value halfway toward CurrentValue on each refresher
            // pass, so the needle sweeps instead of jumping.
            filter = new SimpleMovingAverage(1 / 2d);

            // The designer-view flag suppresses the cached background and the digital readout; the
            // needle is still drawn.
            doNotDraw = doNotDrawFlagAddedForDesignerView;
            InitializeComponent();

            numFont = new Font("Calibri",
                               12, FontStyle.Regular,
                               GraphicsUnit.Point, ((byte)(0)));

            // Double buffering keeps the needle, redrawn every refresh interval, from flickering
            // over the cached background.
            DoubleBuffered = true;

            // Without the refresher thread, CurrentValue updates the displayed value directly and
            // repaints at most once per refresh interval.
            if (!noDrawingThread)
                BeginRefresher();
        }

        #endregion

        #region Control Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                base.OnPaint(e);
                PaintControl(e.Graphics, false);
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        /// <summary>
        /// The static parts of the dial are painted here from a cached bitmap, so a needle repaint
        /// does not redraw ticks, ring and labels.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                base.OnPaintBackground(e);
                if (!doNotDraw)
                    PaintControl(e.Graphics, true);
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                // Every size-dependent cached drawing must be rebuilt after a resize.
                ForceRedraw();
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Sweep Angle (Degrees) of the gauge.
        /// </summary>
        public float SweepAngle
        {
            get { return this.sweepAngle; }
            set
            {
                if (this.sweepAngle != value)
                {
                    this.sweepAngle = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the start angle(degree) of the gauge.
        /// </summary>
        public float StartAngle
        {
            get { return this.startAngle; }
            set
            {
                if (this.startAngle != value)
                {
                    this.startAngle = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the display name on the gauge.
        /// </summary>
        public string DisplayName
        {
            get { return this.display; }
            set
            {

                if (this.display != value)
                {
                    this.display = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of ticks.
        /// </summary>
        public int NumberOfTicks
        {
            get
            {
                return this.numTicks;
            }
            set
            {
                if (this.numTicks != value)
                {
                    this.numTicks = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of minor ticks between numbered Ticks.
        /// </summary>
        public int NumberOfMinorTicks
        {
            get
            {
                return this.numMinorTicks;
            }
            set
            {
                if (this.numMinorTicks != value)
                {
                    this.numMinorTicks = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum value of the gauge.
        /// </summary>
        public int MinValue
        {
            get { return this.minVal; }
            set
            {
                if (this.minVal != value)
                {
                    this.minVal = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum value of the gauge.
        /// </summary>

        public int MaxValue
        {
            get { return this.maxVal; }
            set
            {
                if (this.maxVal != value)
                {
                    this.maxVal = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the current value of the gauge to be displayed.
        /// </summary>
        public double CurrentValue
        {
            get { return currentVal; }
            set
            {
                // The value is clamped to the scale and rounded to two decimals, so the needle
                // never points past either end; with MinValue 0 and MaxValue 200, setting 250.456
                // stores 200.
                value = Math.Max(value, minVal);
                value = Math.Min(value, maxVal);
                currentVal = Math.Round(value, 2);

                // While the refresher thread runs, it alone moves displayedValue toward currentVal
                // through the filter.
                if (thread == null)//Otherwise, let the refresher set CurrentVal in its own sweet time.
                {
                    displayedValue = currentVal;
                    if (rateLimiter == null)
                        rateLimiter = new TimedFlag(refreshInterval);
                    // The rate limiter drops repaints that arrive faster than the refresh
                    // interval, so a burst of updates may leave the last value undrawn until the
                    // next accepted set.
                    if (rateLimiter.IsActive())
                        RefreshGauge();
                }
            }
        }
        /// <summary>
        /// Gets or sets the multiplier applied to the value shown on the digital display.<para/>
        ///ie. 14.5038 to show a pressure in bar as PSI.
        /// </summary>
        public double DigitalDisplayMultiplier
        {
            get { return digitalDisplayMultiplier; }
            set
            {
                if (digitalDisplayMultiplier != value)
                {
                    digitalDisplayMultiplier = value;
                    this.ThreadSafeInvoke(() =>
                    {
                        ForceRedraw();
                    });
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color of the gauge.
        /// </summary>
        public Color BackColor1
        {
            get { return _BackColor1; }
            set
            {
                if (_BackColor1 != value)
                {
                    _BackColor1 = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color of the gauge.
        /// </summary>
        public Color BackColor2
        {
            get { return _BackColor2; }
            set
            {
                if (_BackColor2 != value)
                {
                    _BackColor2 = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text color of the gauge (color of the
        /// numbers around the border).
        /// </summary>
        public Color TextColor
        {
            get { return _TextColor; }
            set
            {
                if (_TextColor != value)
                {
                    _TextColor = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the first needle color of the gauge.
        /// </summary>
        public Color NeedleColor1
        {
            get { return _NeedleColor1; }
            set
            {
                if (_NeedleColor1 != value)
                {
                    _NeedleColor1 = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the second needle color of the gauge.
        /// </summary>
        public Color NeedleColor2
        {
            get { return _NeedleColor2; }
            set
            {
                if (_NeedleColor2 != value)
                {
                    _NeedleColor2 = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the border color of the gauge.
        /// </summary>
        public Color BorderColor1
        {
            get { return _BorderColor1; }
            set
            {
                if (_BorderColor1 != value)
                {
                    _BorderColor1 = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the second border color of the gauge.
        /// </summary>
        public Color BorderColor2
        {
            get { return _BorderColor2; }
            set
            {
                if (_BorderColor2 != value)
                {
                    _BorderColor2 = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the red line.
        /// </summary>
        public Color RedLineColor
        {
            get { return _RedLine; }
            set
            {
                if (_RedLine != value)
                {
                    _RedLine = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of decimals the display will show.
        /// This is only used if FormatString is not set.
        /// </summary>
        public int NumberOfDecimalsDisplay
        {
            get
            {
                return numDec;
            }

            set
            {
                if (numDec != value)
                {
                    numDec = value;
                    this.ThreadSafeInvoke(() =>
                    {
                        ForceRedraw();
                    });
                }
            }

        }

        /// <summary>
        /// Gets or sets the string format used by the current value.  If this is 
        /// specified, NumberOfDecimalsDisplay will be disregarded.
        /// </summary>
        public string FormatString
        {
            get
            {
                return strFormat;
            }
            set
            {
                if (strFormat != value)
                {
                    strFormat = value;
                    this.ThreadSafeInvoke(() =>
                    {
                        ForceRedraw();
                    });
                }
            }
        }

        /// <summary>
        /// Gets or sets the start value of the red line.
        /// </summary>
        public float RedLineStartValue
        {
            get { return redLineStart; }
            set
            {
                if (redLineStart != value)
                {
                    redLineStart = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets font used by the numbers displayed around 
        /// the scale.
        /// </summary>
        public Font NumberFont
        {
            get { return numFont; }
            set
            {
                numFont = value;
                this.ThreadSafeInvoke(this.ForceRedraw);
            }
        }

        /// <summary>
        /// Gets or sets the control's font.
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
                this.ThreadSafeInvoke(this.ForceRedraw);
            }
        }

        /// <summary>
        /// Gets or sets the text below the digital display but still 
        /// within the gauge.
        /// </summary>
        public string BottomLabel
        {
            get
            {
                return this.bottomLabel;
            }
            set
            {
                if (bottomLabel != value)
                {
                    bottomLabel = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the gauge's border.
        /// </summary>
        public int BorderWidth
        {
            get { return borderWidth; }
            set
            {
                if (borderWidth != value)
                {
                    borderWidth = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets the length of the gauge's tick marks.
        /// </summary>
        public int TickLength
        {
            get { return _TickLength; }
            set
            {
                if (_TickLength != value)
                {
                    _TickLength = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the tick marks and the
        /// numbers around the scale are displayed.
        /// </summary>
        public bool ShowTicks
        {
            get { return showTick; }
            set
            {
                if (showTick != value)
                {
                    showTick = value;
                    ForceRedraw();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the digital part is being displayed.
        /// </summary>
        public bool ShowValue
        {
            get
            {
                return showValue;
            }
            set
            {
                if (showValue != value)
                {
                    showValue = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets if the name of the gauge is being displayed.
        /// </summary>
        public bool ShowName
        {
            get
            {
                return showName;
            }
            set
            {
                if (showName != value)
                {
                    showName = value;
                    this.ThreadSafeInvoke(this.ForceRedraw);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the gauge is drawn as a
        /// perfect circle.
        /// </summary>
        /// <value>True if the gauge is a perfect circle, false otherwise.</value>
        public bool Square
        {
            get
            {
                return isSquare;
            }

            set
            {
                isSquare = value;
                ForceRedraw();
            }
        }

        /// <summary>
        /// With Square set, the drawing area is the largest centred square, so the dial stays
        /// round; a 364 by 325 client area gives a 325 square offset 19 pixels to the right.
        /// </summary>
        private Rectangle DrawingRect
        {
            get
            {
                if (!isSquare)
                    return ClientRectangle;
                int size = Math.Min(ClientRectangle.Width, ClientRectangle.Height);
                return new Rectangle(ClientRectangle.X + (ClientRectangle.Width - size) / 2,
                                     ClientRectangle.Y + (ClientRectangle.Height - size) / 2,
                                     size, size);
            }
        }

        /// <summary>
        /// Gets or sets the rate in milliseconds at which the gauge refreshes from the data source. 
        /// int.MaxValue = off, reads only CurrentValue
        /// any other value is the rate in ms.
        /// </summary>
        public int RefreshInterval
        {
            get
            {
                return refreshInterval;
            }
            set
            {
                // Zero or negative intervals are ignored and the previous interval kept.
                if (value > 0)
                {
                    refreshInterval = value;
                    if (rateLimiter != null)
                        rateLimiter.Timeout = refreshInterval;
                }
                // int.MaxValue stops the refresher loop and snaps the displayed value to the
                // current value, since no thread will move it any further.
                if (refreshInterval == int.MaxValue)
                {
                    exiting = true;
                    thread = null;
                    displayedValue = currentVal;
                }
            }
        }

        #endregion

        #region Drawing Methods

        private void BeginRefresher()
        {
            if (thread == null)
            {
                exiting = false;
                thread = new Thread(new ThreadStart(Refresh));
                thread.IsBackground = true;
                thread.Name = "Gauge Refresher";
                thread.Start();
            }
        }

        private void Refresh()
        {
            bool first = true;
            // The loop ends when the control is disposed or exiting is set, then clears thread so
            // BeginRefresher can start a new one.
            while (!exiting && !Disposing && !IsDisposed)
            {
                try
                {
                    Refresh(first);
                    first = false;
                }
                catch (Exception ex)
                {
                    OnErrorOccurred(this, new ExceptionEventArgs(ex));
                }
                finally
                {
                    // Sleeping in finally keeps the pace even after an error, so a failing paint
                    // does not spin the thread.
                    if (!exiting)
                        Thread.Sleep(refreshInterval);
                }
            }
            thread = null;
        }
        /// <summary>
        /// forceRefresh makes the first pass draw even when the value has not moved, so the readout
        /// text exists before the first paint.
        /// </summary>
        private void Refresh(bool forceRefresh)
        {
            bool refresh = true;
            double preFilter = currentVal;
            displayedValue = filter.Filter(preFilter);
            displayedValue = Math.Round(displayedValue, 2);
            // Once within 0.01 of the target, the needle snaps to it and the filter is reset, so
            // the exponential approach ends instead of producing endless tiny redraws.
            if (Math.Abs(preFilter - displayedValue) < 0.01)
            {
                //If we close enough to the destination, set the actual value to
                //what we wanted and reset, so we stop doing additional redraws
                //on intermediate values. :)
                displayedValue = preFilter;
                filter.Reset(preFilter);
                // When the snapped value equals the last drawn one, nothing has changed and the
                // repaint is skipped.
                if (Math.Abs(displayedValue - lastDisplayedValue) < 0.0001)
                {
                    refresh = false;
                }
            }
            if (refresh || forceRefresh)
            {
                // Only values actually drawn are remembered, so the change check compares against
                // what is on screen.
                lastDisplayedValue = displayedValue;
                RefreshGauge();
            }
        }

        /// <summary>
        /// This method refreshes the gauge to show correct values etc.
        /// </summary>
        public void RefreshGauge()
        {
            //do gui stuff
            if (String.IsNullOrEmpty(strFormat))
            {
                // The multiplier affects only the readout text, not the needle; 2 bar with
                // multiplier 14.5038 and no decimals shows 29.
                currentValtoString = Math.Round(displayedValue * digitalDisplayMultiplier, numDec).ToString();
            }
            else
            {
                currentValtoString = (displayedValue * digitalDisplayMultiplier).ToString(strFormat);
            }
            // Only the control is invalidated here; the cached background bitmap is reused.
            this.ThreadSafeInvoke(this.Invalidate);
        }

        /// <summary>
        /// This method is called when ever the gauge is to be 
        /// redrawn.  It redraws the gauge to the specific 
        /// measurements and values that have been assigned.
        /// </summary>
        /// <param name="g"></param>
        ///<param name="paintBackground"></param>
        private void PaintControl(Graphics g, bool paintBackground)
        {
            // Slight offset needed to fix chopped 
            // iBorderPath.
            int fixOffset = 4;

            // The outer variable removes chopped off border, which determines outer boundary of gauge.
            int newBorderWidth = borderWidth * 3 / 4;
            // The ring offsets are derived from borderWidth; with the default 14, the inner bevel
            // is 10 wide and outerOffset is 24, so the scale ring sits 12 pixels inside the outer
            // ellipse.
            int outerOffset = borderWidth + newBorderWidth;
            Rectangle outerRect = this.DrawingRect;
            outerRect.Inflate(-borderWidth, -borderWidth);

            // The outer border contains the scale, where the tick marks and numbers are around the inside 
            // of the ring = OuterBorderRect
            Rectangle outerBorderRect = outerRect;

            int outerRingOffset = outerOffset / 2;
            outerBorderRect.Inflate(-outerRingOffset, -outerRingOffset);

            // This variable is the inner offset of the TICKS, the scale border area itself contains the TICKS and numbers.
            // so this determines where the TICKS start from.
            outerRingOffset = (newBorderWidth / 2) +
                              _TickLength +
                              fixOffset;

            // Scale area, contains TICKS and numbers.
            Rectangle scaleRect = outerBorderRect;
            scaleRect.Inflate(-outerRingOffset, -outerRingOffset);

            // An assigned BackgroundImage disables the cached dial drawing and falls through to
            // the needle and readout.
            if (paintBackground && this.BackgroundImage == null)
            {
                // The bitmap is rebuilt only when flagged dirty or missing, and the old one is
                // disposed first so GDI handles are not leaked.
                if (m_isDirty || this.backgroundImage == null)
                {
                    // backgroundImage will be drawn, along with the TICKS, Ring and label. 
                    if (this.backgroundImage != null)
                        this.backgroundImage.Dispose();
                    // The bitmap spans the whole client area, since DrawingRect may be offset
                    // inside it when Square is set.
                    this.backgroundImage = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
                    using (Graphics g2 = Graphics.FromImage(this.backgroundImage))
                    {
                        g2.SmoothingMode = SmoothingMode.AntiAlias;

                        // Background of rectangle.
                        using (LinearGradientBrush br = new LinearGradientBrush(
                                                                    outerRect,
                                                                    _BackColor1,
                                                                    _BackColor2,
                                                                    LinearGradientMode.Vertical))
                        {
                            g2.FillEllipse(br, outerRect);
                        }

                        // Top Beveled Border
                        using (LinearGradientBrush br = new LinearGradientBrush(
                                                                    outerRect,
                                                                    _BorderColor1,
                                                                    _BorderColor2,
                                                                    LinearGradientMode.ForwardDiagonal))
                        using (Pen pen = new Pen(br, borderWidth))
                            g2.DrawEllipse(pen, outerRect);

                        // Inner Beveled Border
                        using (LinearGradientBrush br = new LinearGradientBrush(
                                                                    outerRect,
                                                                    _BorderColor2,
                                                                    _BorderColor1,
                                                                    LinearGradientMode.ForwardDiagonal))
                        using (Pen pen = new Pen(br, newBorderWidth))
                            g2.DrawEllipse(pen, outerBorderRect);

                        // Draw Red line.
                        if (redLineStart != 0 &&
                            redLineStart < maxVal &&
                            redLineStart > minVal)
                        {
                            using (GraphicsPath redLinePath = new GraphicsPath())
                            {
                                // outerBorderRect is shrunk for the red arc and grown back by the
                                // same amount afterwards, because later steps reuse it.
                                outerOffset = newBorderWidth / 2 + fixOffset;
                                outerBorderRect.Inflate(-outerOffset, -outerOffset);

                                // Angles come from ValueToAngle, which already subtracts 90, so
                                // the arc below adds 90 back for GDI+ angle convention.
                                float start = ValueToAngle(scaleRect, redLineStart);
                                float end = ValueToAngle(scaleRect, maxVal);
                                float red = end - start;

                                Rectangle redOrangeRect = outerBorderRect;
                                int greenOrange = outerOffset / 2;
                                redOrangeRect.Inflate(-greenOrange, -greenOrange);

                                PointF centerPoint = MakeRadialPoint(redOrangeRect, start, SizeF.Empty);

                                redLinePath.AddArc(outerBorderRect, start + 90, red);

                                PointF endPoint = MakeRadialPoint(scaleRect, end, SizeF.Empty);

                                redLinePath.AddLine(redLinePath.GetLastPoint(), endPoint);

                                // A short red zone of up to 60 degrees is closed with a Bezier
                                // through two interior points; a longer one follows the inner
                                // scale arc back, which needs a non-empty rectangle.
                                if (Math.Abs(red) <= 60)
                                {
                                    PointF start1 = MakeRadialPoint(redOrangeRect, start + (0.666f * red), SizeF.Empty);
                                    PointF start2 = MakeRadialPoint(redOrangeRect, start + (0.333f * red), SizeF.Empty);
                                    redLinePath.AddBezier(endPoint, start1, start2, centerPoint);
                                }
                                else if (scaleRect.Width > 0 && scaleRect.Height > 0)
                                {
                                    redLinePath.AddArc(scaleRect, end + 90, -red);
                                }

                                using (Pen pen = new Pen(RedLineColor, 1))
                                    g2.FillPath(pen.Brush, redLinePath);

                                outerBorderRect.Inflate(outerOffset, outerOffset);
                            }
                        }

                        // Draw scale.
                        using (Pen pen = new Pen(_TextColor, 1))
                        {
                            // incr is the angle between numbered ticks; with 300 degrees and 10
                            // ticks it is 30 degrees.
                            float incr = sweepAngle / numTicks;

                            float endAngle = startAngle + sweepAngle;

                            if (showTick)
                            {
                                // The numbers are laid out on a rectangle two pixels smaller, then
                                // it is restored for the tick lines and centre text.
                                scaleRect.Inflate(-2, -2);
                                // draw the numbers around the scale
                                DrawTickMarks(g2, pen, scaleRect, incr, endAngle);
                                scaleRect.Inflate(2, 2);
                            }

                            // outerBorderRect is shrunk here and never restored, so it must not be
                            // used after this point in the same paint.
                            outerRingOffset = newBorderWidth / 2 + fixOffset;
                            outerBorderRect.Inflate(-outerRingOffset, -outerRingOffset);


                            // now - If TICKS are showing ... draw the tick marks around scale border                                        
                            if (showTick)
                            {
                                DrawLabels(
                                            g2,
                                            pen,
                                            scaleRect,
                                            outerBorderRect,
                                            startAngle - 90,
                                            endAngle - 90,
                                            incr);
                            }

                            // Draw the name and bottom label in the center
                            DrawCenterCircle(g2, pen.Brush, scaleRect);
                        }
                    }
                }
                // Clearing the dirty flag only after drawing means a failed rebuild is retried on
                // the next paint.
                m_isDirty = false;
                g.DrawImage(this.backgroundImage, this.ClientRectangle);
                // The background pass stops here; the needle and readout are drawn in OnPaint over
                // this image.
                return;
            }

            if (!doNotDraw && showValue)
            {
                using (Brush brush = new SolidBrush(_TextColor))
                    DrawDigitalText(g, brush, scaleRect);
            }

            DrawNeedle(g, scaleRect);
        }

        #endregion

        #region Misc Drawing Methods

        private static double Distance(PointF p, PointF q)
        {
            PointF diff = new PointF(p.X - q.X, p.Y - q.Y);

            return Math.Sqrt((diff.X * diff.X) + (diff.Y * diff.Y));
        }

        /// <summary>
        /// Gets the width of the needle
        /// </summary>
        private float NeedleWidth
        {
            // Needle width scales with control width: 1.5 percent, so 364 pixels gives about 5.5
            // and a knob of about 24.6.
            get { return this.Width * 0.015f; }
        }

        /// <summary>
        /// Gets the size of the needle knob
        /// </summary>
        private float KnobSize
        {
            get { return NeedleWidth * 4.5f; }
        }

        private void DrawNeedle(Graphics g, Rectangle needleRect)
        {
            // The rotation angle is taken from the same ellipse mapping as the scale, so on a
            // non-square dial the needle lines up with the ticks.
            float fValue = GetValueAngle(needleRect);
            Rectangle r = this.DrawingRect;

            // move to center of gauge.
            g.TranslateTransform(r.X + (r.Width / 2), r.Y + (r.Height / 2));
            g.RotateTransform(fValue);
            using (LinearGradientBrush br = new LinearGradientBrush(
                                                                    new RectangleF(NeedleWidth, needleRect.Height / 2, NeedleWidth * 2, needleRect.Height / 2),
                                                                    _NeedleColor1,
                                                                    _NeedleColor2,
                                                                    LinearGradientMode.Horizontal))
            using (Pen pen = new Pen(br, 2))
            {
                Rectangle smallerNeedleRect = needleRect;
                smallerNeedleRect.Inflate(-5, -5);

                float stop = GetRadius(smallerNeedleRect, fValue);

                // The needle tail reaches behind the centre by an eighth of its length plus half
                // the knob.
                float heightOffSetFix = stop * 0.125f;

                // Add 1/2 the knob size to the offset, so the needle extends behind the knob,
                // to prevent a sliver of the background color to peek out.
                heightOffSetFix += 0.5f * KnobSize;

                PointF[] needlePoints = new[] { 
                                                new PointF(NeedleWidth, -heightOffSetFix),
                                                new PointF(3,stop),                                                
                                                new PointF(-3,stop),
                                                new PointF(-NeedleWidth, -heightOffSetFix)                                                 
                                              };
                g.FillPolygon(br, needlePoints);
            }

            // reset transformations
            g.ResetTransform();

            // Draw needle center point
            PointF center = MakeRadialPoint(needleRect);
            RectangleF rect1 = new RectangleF(center.X - (KnobSize * 0.5f),
                                              center.Y - (KnobSize * 0.5f),
                                              KnobSize,
                                              KnobSize);

            // Light grey knob with a dark border for contrast
            using (SolidBrush tb = new SolidBrush(Color.FromArgb(0xcc, 0xcc, 0xcc)))
                g.FillEllipse(tb, rect1);

            using (Pen pen = new Pen(Color.FromArgb(0x19, 0x19, 0x19), 1))
                g.DrawEllipse(pen, rect1);
        }

        private float GetValueAngle(Rectangle needleRect)
        {
            return ValueToAngle(needleRect, displayedValue);
        }

        private float ValueToAngle(Rectangle scaleRect, double val)
        {
            // The value is mapped linearly onto the sweep; with min 0, max 200, start 120, sweep
            // 300, value 100 gives 270 minus 90, so 180. MaxValue equal to MinValue divides by
            // zero.
            float fAngle = (float)((val - minVal) / (maxVal - minVal) * sweepAngle + startAngle) - 90;

            PointF p1 = MakeRadialPoint(scaleRect);
            PointF p2 = MakeRadialPoint(scaleRect, fAngle, SizeF.Empty);

            // The angle is measured from the centre to the point on the ellipse, so on a
            // non-circular rect it differs from the raw linear angle.
            return (float)(180.0 / Math.PI * Math.Atan2(p2.Y - p1.Y, p2.X - p1.X)) - 90;
        }

        private void DrawTickMarks(Graphics g,
                                   Pen pen,
                                   Rectangle scaleRect,
                                   float start,
                                   float end)
        {
            double val = minVal;
            // ticks is the value step per numbered tick; the default range 200 over 10 ticks gives
            // 20.
            double ticks = (double)(maxVal - minVal) / numTicks;

            // width of number
            int offset = 0;
            // Smaller steps get more decimals: under 10 shows two, under 100 shows one, otherwise
            // none.
            if (ticks < 10)
                offset = 2;
            else if (ticks < 100)
                offset = 1;

            float width = 0;
            float height = 0;
            // The first pass only measures the widest and tallest label so every number is pushed
            // inward by the same margin.
            for (float i = startAngle - 90; CheckBorder(i, end - 90, start); i += start)
            {
                SizeF size = g.MeasureString(Math.Round(val, offset).ToString(), numFont);
                if (size.Width > width)
                {
                    width = size.Width;
                }

                if (size.Height > height)
                {
                    height = size.Height;
                }

                val += ticks;
            }

            Size newSize = new Size(-(int)(0.5f * width) - 10,
                                    -(int)(0.5f * height) - 10);

            Rectangle numberPosition = scaleRect;
            numberPosition.Inflate(newSize);

            pen.Color = _TextColor;

            val = minVal;
            // Draw the numbers from minimum to maximum value around the ring
            for (float i = startAngle - 90; CheckBorder(i, end - 90, start); i += start)
            {
                DrawCenteredString(g, pen, numFont, numberPosition, i, val, offset);
                val += ticks;
            }
        }

        /// <summary>
        /// The sign of the step chooses the comparison, so negative sweeps iterate downward;
        /// flooring lets float drift of a fraction of a degree still reach the last tick.
        /// </summary>
        private bool CheckBorder(float startDegree, float toDegree, float start)
        {
            if (start < 0)
                return Math.Floor(startDegree) >= toDegree;

            return Math.Floor(startDegree) <= toDegree;
        }

        /// <summary>
        /// DrawCenteredString is a helper method since the default
        /// Graphics.DrawString method draws from the top left corner.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        /// <param name="font"></param>
        /// <param name="rect"></param>
        /// <param name="angle"></param>
        /// <param name="value"></param>
        /// <param name="round"></param>
        private void DrawCenteredString(Graphics g,
                                        Pen pen,
                                        Font font,
                                        Rectangle rect,
                                        float angle,
                                        double value,
                                        int round)
        {
            string txt = Math.Round(value, round).ToString();
            SizeF sz = g.MeasureString(txt, font);

            PointF pp = MakeRadialPoint(rect, angle, sz);

            g.DrawString(txt, font, pen.Brush, pp);
        }

        private void DrawLabels(Graphics g,
                                Pen pen,
                                Rectangle outerRect,
                                Rectangle labelRect,
                                float start,
                                float end,
                                float incr)
        {
            // Draw thick lines
            float thickSize = pen.Width * 2;
            // thinSize is the larger width and is used for numbered ticks; the names are swapped
            // relative to their use.
            float thinSize = thickSize * 1.5f;
            Rectangle innerRect = outerRect;

            // Minor ticks stop a quarter of the way from the scale edge toward the label ring, so
            // they are shorter than numbered ticks.
            innerRect.Inflate((labelRect.Width - outerRect.Width) / 4,
                              (labelRect.Height - outerRect.Height) / 4);


            bool isThick = true;
            int numSecs = numMinorTicks;
            PointF[] pnt = new PointF[2];
            for (float j = start; CheckBorder(j, end, incr); j += incr)
            {
                float ticksTemp = j;
                // Each numbered step draws one numbered tick plus numMinorTicks minors spaced
                // evenly inside it; 3 minors in a 30 degree step gives marks every 7.5 degrees.
                for (int i = 0; i < numSecs + 1; i++)
                {
                    if (CheckBorder(ticksTemp, end, incr))
                    {
                        isThick = i == 0;

                        pen.Width = isThick ? thinSize : thickSize;

                        // Get Start and End points
                        pnt[0] = MakeRadialPoint(labelRect, ticksTemp, SizeF.Empty);
                        pnt[1] = MakeRadialPoint(isThick ? outerRect : innerRect, ticksTemp, SizeF.Empty);

                        // Draw the line.                    
                        g.DrawLine(pen, pnt[0], pnt[1]);

                        ticksTemp += incr / (numSecs + 1);
                    }
                }
            }
        }

        private void DrawCenterCircle(
            Graphics g,
            Brush brush,
            Rectangle scaleRect)
        {
            SizeF size = g.MeasureString(display, this.Font);

            PointF center = MakeRadialPoint(scaleRect);
            PointF point = center;
            point.X -= (size.Width / 2);
            // The name sits a quarter of the scale height above the centre.
            point.Y -= (scaleRect.Height / 4);

            if (showName)
                g.DrawString(display,
                             this.Font,
                             brush,
                             point);

            // Middle bottom label under digital display
            if (!string.IsNullOrEmpty(bottomLabel))
            {
                size = g.MeasureString(bottomLabel, this.Font);

                center.X -= (size.Width / 2);
                // The bottom label is placed at the scale bottom, shifted down by the tick length
                // and up by its own height.
                center.Y = scaleRect.Bottom + _TickLength - size.Height;

                g.DrawString(bottomLabel,
                             this.Font,
                             brush,
                             center);
            }
        }

        private void DrawDigitalText(Graphics g, Brush brush, Rectangle r)
        {
            SizeF size1 = g.MeasureString(currentValtoString, this.Font);

            PointF center = MakeRadialPoint(r);

            center.X -= size1.Width / 2;
            // The readout sits a third of the scale height below the centre, less its own height.
            center.Y += (r.Height / 3 - size1.Height);
            g.DrawString(currentValtoString, this.Font, brush, center);
        }

        private static PointF MakeRadialPoint(Rectangle r, float angle, SizeF size)
        {
            // multiplied by number greater than 1, scales the value
            PointF center = MakeRadialPoint(r);
            float radiusX = 0.5f * r.Width;
            float radiusY = 0.5f * r.Height;
            // The 90 degree shift makes angle 0 point straight down in screen coordinates; size
            // recentres a text box on the point.
            double angleInRad = 1 * Math.PI / 180 * (angle + 90d);
            return new PointF(center.X +
                              radiusX * (float)Math.Cos(angleInRad) -
                              (0.5f * size.Width),
                              center.Y +
                              radiusY * (float)Math.Sin(angleInRad) -
                              (0.5f * size.Height));
        }

        /// <summary>
        /// This is the distance from centre to the ellipse at the given angle, so the needle
        /// reaches the edge on non-square dials.
        /// </summary>
        private static float GetRadius(Rectangle r, float angle)
        {
            double angleInRad = 1 * Math.PI / 180 * (angle + 90d);
            double result1 = r.Width / 2d * Math.Cos(angleInRad);
            double result2 = r.Height / 2d * Math.Sin(angleInRad);
            return (float)Math.Sqrt(result1 * result1 + result2 * result2);
        }

        private static PointF MakeRadialPoint(Rectangle r)
        {
            return new PointF(r.Location.X + 0.5f * r.Width, r.Location.Y + 0.5f * r.Height);
        }

        #endregion

        #region ThreadSafeInvoking

        private void ThreadSafeInvoke(MethodInvoker del)
        {
            if (!IsDisposed && !Disposing)
            {
                // Calls from the refresher thread are marshalled to the UI thread; a disposal
                // racing with Invoke is swallowed.
                if (InvokeRequired)
                {
                    try
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            try
                            {
                                del();
                            }
                            catch (Exception e)
                            {
                                // Errors inside the marshalled call go to ErrorOccurred rather
                                // than back through Invoke to the calling thread.
                                OnErrorOccurred(this, new ExceptionEventArgs(e));
                                return;
                            }
                        }));
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                }
                else
                    del();
            }
        }
        #endregion

        #region Composite Control

        public void AddControl(Control control)
        {
            // Only one child is allowed, and it is docked to fill the gauge.
            if (Controls.Count > 0)
                throw new InvalidOperationException("Only one child control can be added.");

            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            // Handlers are attached to the child and all its descendants so their mouse, focus,
            // paint and click events surface as the gauge's own.
            AddHandlersRecursive(control);
        }

        private void RemoveControl(Control control)
        {
            if (control != null && Controls.Contains(control))
            {
                control.MouseDown -= HandlePassThruControl_MouseDown;
                control.MouseUp -= HandlePassThruControl_MouseUp;
                control.MouseMove -= HandlePassThruControl_MouseMove;
                control.GotFocus -= HandlePassThruControl_GotFocus;
                control.LostFocus -= HandlerPassThruControl_LostFocus;
                control.Paint -= HandlePassThruControl_Paint;
                control.Click -= HandlePassThruControl_Click;
                Controls.Remove(control);
            }
        }

        private void AddHandlersRecursive(Control control)
        {
            AddHandlers(control);
            foreach (Control child in control.Controls)
                AddHandlersRecursive(child);
        }

        private void AddHandlers(Control control)
        {
            control.MouseDown += HandlePassThruControl_MouseDown;
            control.MouseUp += HandlePassThruControl_MouseUp;
            control.MouseMove += HandlePassThruControl_MouseMove;
            control.GotFocus += HandlePassThruControl_GotFocus;
            control.LostFocus += HandlerPassThruControl_LostFocus;
            control.Paint += HandlePassThruControl_Paint;
            control.Click += HandlePassThruControl_Click;

            EditableControl editable = control as EditableControl;
            // Hosted editable controls have design-time editing turned off so the gauge handles
            // it.
            if (editable != null)
                editable.AllowDesignTime = false;
        }

        private void HandlePassThruControl_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private void HandlePassThruControl_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void HandlePassThruControl_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void HandlerPassThruControl_LostFocus(object sender, EventArgs e)
        {
            base.OnLostFocus(e);
        }

        private void HandlePassThruControl_GotFocus(object sender, EventArgs e)
        {
            base.OnGotFocus(e);
        }

        private void HandlePassThruControl_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void HandlePassThruControl_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        #endregion

        #region Control Event Handling

        /// <summary>
        /// This event is static, so one handler receives errors from every gauge instance.
        /// </summary>
        public static event EventHandler<ExceptionEventArgs> ErrorOccurred;

        protected static void OnErrorOccurred(
            object sender,
            ExceptionEventArgs e)
        {
            EventHandler<ExceptionEventArgs> handler = ErrorOccurred;
            if (handler != null)
                handler(sender, e);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Gauge
            // 
            this.AutoScaleDimensions = new SizeF(10F, 23F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "Gauge";
            this.Size = new Size(364, 325);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
