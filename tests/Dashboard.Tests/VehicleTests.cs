using System;
using System.Collections.Generic;
using Protocol;
using Telemetry;
using Vehicle.Diagnostics;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// Part 008's vehicle side: decoding sensor values, unit conversion, trouble codes and tests.
    /// </summary>
    public class VehicleTests
    {
        [Fact]
        public void SensorDecoderReadsResponseBytesThroughItsDefinitions()
        {
            // One definition: the bytes as one number, times the scale, plus the offset, times the factor.
            var rpm = new SensorDefinition { PrecalculatedScale = 0.25, Offset = 0, Factor = 1 };
            var single = new SensorDecoder(null, new List<SensorDefinition> { rpm });
            Assert.Equal(1726.0, single.Decode(new byte[] { 0x1A, 0xF8 }), 6);

            // Several: the interval whose lower bound the raw number reaches gives the scale; the
            // offset of the first definition given is shared.
            var low = new SensorDefinition { LowerBound = 0, PrecalculatedScale = 1, Offset = 0, Factor = 1 };
            var high = new SensorDefinition { LowerBound = 100, PrecalculatedScale = 2, Offset = -40, Factor = 1 };
            var calibrated = new SensorDecoder(null, new List<SensorDefinition> { high, low });
            Assert.Equal(50.0 - 40, calibrated.Decode(new byte[] { 50 }), 6);
            Assert.Equal(200.0 * 2 - 40, calibrated.Decode(new byte[] { 200 }), 6);

            Assert.Throws<Exception>(() => new SensorDecoder(null, new List<SensorDefinition>()));
        }

        [Fact]
        public void ReadingsConvertFromTheBaseUnitToTheChosenSystem()
        {
            DataItem distance = DataItem.Standard.DistanceWithMilOn;
            var metric = new TimedReading(distance, DateTime.Now, 100, ValueUnit.Metric);
            var imperial = new TimedReading(distance, DateTime.Now, 100, ValueUnit.Imperial);

            Assert.Equal(100.0, metric.DisplayValue, 6);
            Assert.Equal(62.137, imperial.DisplayValue, 3);
            Assert.NotEqual(metric.UnitText, imperial.UnitText);
        }

        [Fact]
        public void TroubleCodesReadAsSystemLetterAndDigitsAndCountByStatus()
        {
            Assert.Equal("P0133", Codec.FormatCode(0x0133));
            Assert.Equal("C0123", Codec.FormatCode(0x4123));
            Assert.Equal("B1A02", Codec.FormatCode(0x9A02));
            Assert.Equal("U0158", Codec.FormatCode(0xC158));

            FaultEntry Entry(TroubleCodeStatus status) => new FaultEntry(new byte[] { 0x01, 0x33 }, TroubleCodeType.PowerTrain, "P0133", string.Empty, "O2 sensor", status, new ByteBuffer(0), string.Empty);
            var summary = new StatusSummary(new[] { Entry(TroubleCodeStatus.Stored), Entry(TroubleCodeStatus.Stored), Entry(TroubleCodeStatus.Pending), Entry(TroubleCodeStatus.Permanent) }, null);
            Assert.Equal(2, summary.StoredCount);
            Assert.Equal(1, summary.PendingCount);
            Assert.Equal(1, summary.PermanentCount);
            Assert.Equal(0, summary.CurrentCount);
            Assert.Equal(0x0133, Entry(TroubleCodeStatus.Stored).Number);

            Assert.Throws<ArgumentException>(() => new FaultEntry(new byte[1], TroubleCodeType.None, "", "", "", TroubleCodeStatus.None, new ByteBuffer(0), ""));
        }

        [Fact]
        public void MonitorTestsPassWithinTheirLimitsAndTolerance()
        {
            Assert.True(new ThresholdTroubleCode(ValueKind.Integer, 1, LimitKind.min, 10, 12).IsPassed);
            Assert.False(new ThresholdTroubleCode(ValueKind.Integer, 1, LimitKind.min, 10, 8).IsPassed);
            Assert.True(new ThresholdTroubleCode(ValueKind.Integer, 1, LimitKind.max, 10, 8).IsPassed);
            Assert.False(new ThresholdTroubleCode(ValueKind.Integer, 1, LimitKind.max, 10, 12).IsPassed);

            Assert.True(new RangedTroubleCode(ObdMonitorId.ExhaustGasMonitorBank1Sensor1, ValueKind.Float, 1, 1.0, 2.0, 2.00000005, true).IsPassed);
            Assert.False(new RangedTroubleCode(ObdMonitorId.ExhaustGasMonitorBank1Sensor1, ValueKind.Float, 1, 1.0, 2.0, 0.9999998, true).IsPassed);
        }
    }
}
