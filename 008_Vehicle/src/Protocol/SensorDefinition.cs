// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Protocol
{
    /// <summary>
    /// Stored sensor definition; its table name is resolved from the Sensor record kind.
    /// </summary>
    [ProtocolTable(RecordCatalog.RecordKind.Sensor)]
    public class SensorDefinition
    {
#pragma warning disable CS0414
        private int id;
#pragma warning restore CS0414
        private DisplayUnit unit;
        private int precision;
        private double offset;
        private double precalculatedScale;
        private double secondaryScale;
        private double lowerBound;
        private double upperBound;
        private ConversionRule rule;
        private double factor;
        private long rangeStart;
        private long rangeEnd;
        private string label;
    }
}
