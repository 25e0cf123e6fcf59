/*
 * Turns a response's data bytes into a number using one or more sensor definitions. The
 * constructor picks a strategy once and stores it in a delegate: one definition's scale and
 * offset, or a calibration table of intervals when several definitions carry a precalculated
 * scale. Decode reads the bytes as a big-endian unsigned number, runs that strategy and multiplies
 * by the chosen definition's factor; Unit reports that definition's unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Strings;
using Protocol;

namespace Telemetry
{
    internal partial class SensorDecoder
    {
        private EcuIdentity ecuIdentity;
        private SensorDefinition singleDefinition;
        private CalibrationTable calibrationTable;
        private ReadingSet readingSet;
        private Func<byte[], double> decode;
        private double factor;
        private DisplayUnit unit;

        public SensorDecoder(EcuIdentity dataLookupCommand, IList<SensorDefinition> intervals)
        {
            ecuIdentity = dataLookupCommand;

            // An empty list is rejected up front, so every later path has a definition to take
            // unit and factor from.
            if (intervals.Count == 0)
                throw new Exception(StringTable.NoSensorDefinitionsMessage());

            if (intervals.Count == 1)
            {
                singleDefinition = intervals[0];
                decode = DecodeSingle;
                Unit = singleDefinition.Unit;
                factor = singleDefinition.Factor;
                return;
            }

            // With several definitions, those carrying a precalculated scale win; unit and factor
            // come from the first of them in the order given, not after sorting.
            var precalcIntervals = intervals
                                 .Where(i => i.PrecalculatedScale != null).ToList();

            if (precalcIntervals.Count > 0)
            {
                calibrationTable = new CalibrationTable(precalcIntervals);
                decode = DecodeCalibrated;
                Unit = precalcIntervals[0].Unit;
                factor = precalcIntervals[0].Factor;
            }
            else
            {
                // No definition has a precalculated scale, so only the first is used for decoding,
                // and DecodeSingle falls back to its secondary scale.
                singleDefinition = intervals.First();
                decode = DecodeSingle;
                Unit = singleDefinition.Unit;
                factor = singleDefinition.Factor;
            }

            // Definitions without a precalculated scale go into a reading set whichever strategy
            // was chosen; with exactly one definition the constructor has already returned, so no
            // set is built.
            var nonPrecalcIntervals = intervals
                                     .Where(i => i.PrecalculatedScale == null).ToList();

            if (nonPrecalcIntervals.Count > 0)
                readingSet = new ReadingSet(nonPrecalcIntervals);
        }

        private class CalibrationTable
        {
            private double[] lowerBounds;

            // ReSharper disable NotAccessedField.Local
            private double[] scales;

            // ReSharper restore NotAccessedField.Local
            private double offset;

            /// <summary>
            /// Sorting by lower bound keeps both arrays aligned index for index; OrderBy is stable,
            /// so equal bounds keep their given order.
            /// </summary>
            public CalibrationTable(IList<SensorDefinition> intervals)
            {
                SensorDefinition[] precalcArray = intervals
                    .OrderBy(i => i.LowerBound)
                    .ToArray();

                lowerBounds = precalcArray.Select(i => i.LowerBound)
                                   .ToArray();

                scales = precalcArray.Select(i => i.PrecalculatedScale.Value)
                                   .ToArray();

                // Taken from the first interval as passed, before sorting, and added whichever
                // interval applies.
                offset = intervals[0].Offset;
            }

            /// <summary>
            /// Scales a raw reading by the interval it falls in: the last one whose lower bound it reaches,
            /// or the first one when it lies below them all.
            /// </summary>
            public double Decode(double raw)
            {
                // Bounds 0, 100, 200: raw 150 fails at index 2 and stops at 1, so the second scale
                // applies; raw 250 stops at once at index 2.
                int i = lowerBounds.Length - 1;
                while (i > 0 && raw < lowerBounds[i])
                    i--;
                return raw * scales[i] + offset;
            }
        }

        private partial class ReadingSet
        {
            private List<ReadingPoint> points;

            public ReadingSet(IList<SensorDefinition> intervals)
            {
                points = intervals.Select(i => new ReadingPoint(i.RangeStart, i.RangeEnd, i.Label)).ToList();
            }

            internal partial class ReadingPoint
            {
                private long start;
                private long end;
                private string label;

                public ReadingPoint(long rangeStart, long rangeEnd, string label)
                {
                    start = rangeStart;
                    end = rangeEnd;
                    Label = label;
                }
            }
        }

        public DisplayUnit Unit
        {
            get { return unit; }
            private set { unit = value; }
        }

        /// <summary>
        /// The value a response's data bytes decode to, times the decoder's factor.
        /// </summary>
        public double Decode(byte[] data)
        {
            // Bytes 0x00 0x64 read as 100; with scale 0.5 and offset -40 the strategy gives 10,
            // and a factor of 2 makes it 20.
            return decode(data) * factor;
        }

        /// <summary>
        /// The data bytes as one unsigned number, high byte first.
        /// </summary>
        private static double ReadRaw(byte[] data)
        {
            double raw = 0;
            // Each byte shifts the total one byte left: 0x01 0x02 gives 258 and an empty array
            // gives 0; beyond six bytes a double can no longer hold every integer exactly.
            foreach (byte b in data)
                raw = raw * 256 + b;
            return raw;
        }

        /// <summary>
        /// One definition: the raw number times its scale (the precalculated one when it has it,
        /// else its secondary one), plus its offset.
        /// </summary>
        private double DecodeSingle(byte[] data)
        {
            double scale = singleDefinition.PrecalculatedScale ?? singleDefinition.SecondaryScale;
            return ReadRaw(data) * scale + singleDefinition.Offset;
        }

        private double DecodeCalibrated(byte[] data)
        {
            return calibrationTable.Decode(ReadRaw(data));
        }
    }
}
