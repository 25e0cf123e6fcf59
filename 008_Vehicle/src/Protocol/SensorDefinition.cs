// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Protocol
{
    [ProtocolTable(RecordCatalog.RecordKind.Sensor)]
    public class SensorDefinition
    {
#pragma warning disable CS0414
        private int id;
#pragma warning restore CS0414
        private DisplayUnit unit;
        private int precision;
        private double offset;
        /// <summary>
        /// Null marks a definition without a precalculated scale: SensorDecoder then falls back to
        /// SecondaryScale for it, and with several definitions leaves it out of the calibration
        /// table and puts it into the reading set.
        /// </summary>
        private double? precalculatedScale;
        private double secondaryScale;
        /// <summary>
        /// Orders definitions inside the decoder's calibration table, where a raw value picks the
        /// last interval whose lower bound it reaches.
        /// </summary>
        private double lowerBound;
        private double upperBound;
        private ConversionRule rule;
        /// <summary>
        /// SensorDecoder multiplies its decoded value by this, taken from the one definition it
        /// picks, after scale and offset are applied.
        /// </summary>
        private double factor;
        /// <summary>
        /// RangeStart, RangeEnd and Label are copied into the decoder's reading points, for
        /// definitions without a precalculated scale only.
        /// </summary>
        private long rangeStart;
        private long rangeEnd;
        private string label;

        public double Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        public double LowerBound
        {
            get { return lowerBound; }
            set { lowerBound = value; }
        }

        public double Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public double? PrecalculatedScale
        {
            get { return precalculatedScale; }
            set { precalculatedScale = value; }
        }

        public long RangeEnd
        {
            get { return rangeEnd; }
            set { rangeEnd = value; }
        }

        public long RangeStart
        {
            get { return rangeStart; }
            set { rangeStart = value; }
        }

        public DisplayUnit Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        public double SecondaryScale
        {
            get { return secondaryScale; }
            set { secondaryScale = value; }
        }
    }
}
