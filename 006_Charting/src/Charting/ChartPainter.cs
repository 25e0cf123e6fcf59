/*
 * Abstract base for chart painters. Subclasses supply the value range, span, point count and the
 * drawing itself through the abstract members. The base keeps the optional axis label formats
 * passed at construction, along with defaults for color, time window, auto-scaling, factor and
 * scale.
 */
using System;
using System.Drawing;

namespace Charting
{
    public abstract class ChartPainter
    {
        /// <summary>
        /// Stays null until a smoothing time is recorded; the nullable type keeps "never" apart
        /// from any real time.
        /// </summary>
        private DateTime? _lastSmoothTime;
        private LabelFormat _xLabel;
        private LabelFormat _yLabel;
        private double _lastValue;
        private object _syncRoot = new object();
        private Color _color = Color.Red;
        private float _timeWindow = 60f;
        private bool _autoScale = true;
        private double _factor = 1d;
        private Scale _scale = new Scale();

        public abstract double MinimumValue { get; }

        public abstract double MaximumValue { get; }

        public abstract double Span { get; }

        public abstract int Count { get; }

        public abstract void Draw();

        protected abstract void DrawBetween(double start, double end);

        /// <summary>
        /// Chains to the two-argument constructor with null for both labels, so a painter can exist
        /// with no axis label formats at all.
        /// </summary>
        public ChartPainter() : this(null, null)
        {
        }

        public ChartPainter(LabelFormat xLabel, LabelFormat yLabel)
        {
            _xLabel = xLabel;
            _yLabel = yLabel;
        }

        ///<summary>
        ///Gets/sets if this painter uses smoothing
        ///</summary> 
        public bool Smoothing { get; set; }

        /// <summary>
        /// Gets/sets the buffered data points
        /// </summary>
        public double BufferedDataPoint { get; set; }
    }
}
