namespace Vehicle.Diagnostics
{
    /// <summary>
    /// How a parameter's value is shown: its range and, where given, its unit.
    /// </summary>
    public class ValueFormat
    {
        private ValueRange range;
        private MeasurementUnit unit;

        public ValueFormat(ValueRange range)
        {
            this.range = range;
        }

        public ValueFormat(ValueRange range, MeasurementUnit unit)
        {
            this.range = range;
            this.unit = unit;
        }
    }
}
