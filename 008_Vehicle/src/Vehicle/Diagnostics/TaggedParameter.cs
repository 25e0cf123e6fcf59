namespace Vehicle.Diagnostics
{
    public partial class TaggedParameter
    {

        /// <summary>
        /// Converts the parameter's US value to its metric value.
        /// </summary>
        public UnitConversion MetricConversion { get; private set; }
    }
}
