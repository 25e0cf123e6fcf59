using System;
using System.Collections.Generic;
using WelmeBex.OBD2.Measurement;

namespace Charting
{
    public abstract partial class SeriesBase
    {
        private Dictionary<DataPoint, ChartPainter> _painters = new Dictionary<DataPoint, ChartPainter>();
        private DateTime? _lastSmoothTime;
        private DataSeries _series;
        private int _currentIndex;
        private CaptureMode _captureMode;
        private bool _isCapturing;
        private DataSeries _secondarySeries;
        /// <summary>
        /// This constructor neither sets UnitSystem nor calls Initialize, so only the field
        /// initializer has created the painter map.
        /// </summary>
        public SeriesBase(DataSeries series)
        {
            _series = series;
        }
        public SeriesBase(DataSeries series, MeasurementSystem unitSystem)
        {
            // This replaces the map the field initializer already created, so every series starts
            // with no painters.
            _painters = new Dictionary<DataPoint, ChartPainter>();
            _series = series;
            UnitSystem = unitSystem;
            Initialize();
        }
        public event EventHandler CollectionTypeChanged;
        /// <summary>
        /// Gets or sets a value that indicates if the plotted data must be replotted.
        /// </summary>
        public bool RequiresReplot { get; set; }
        /// <summary>
        /// This is static, so one time-axis label, shown in seconds, is shared by every series.
        /// </summary>
        private static LabelFormat _timeLabel = new LabelFormat(WelmeBex.Resources.General.Strings.TimeText, WelmeBex.Resources.Units.Strings.SecondsShort);
        protected abstract ChartPainter CreatePainter();
        /// <summary>
        /// Gets or sets the system of units the series is plotted in.
        /// </summary>
        public MeasurementSystem UnitSystem { get; set; }
        /// <summary>
        /// Gives every point of the series a painter of its own.
        /// </summary>
        private void Initialize()
        {
            foreach (DataPoint point in _series)
            {
                _painters[point] = CreatePainter();
            }
        }
    }
}
