namespace Forms2
{
    /// <summary>
    /// The Y axis limits of one series; Min and Max apply only when Type is Manual.
    /// </summary>
    public class AxisScaling
    {
        public AxisScaling()
        {
            this.Type = AxisScalingType.Auto;
            this.Min = 0;
            this.Max = 100;
        }

        public AxisScalingType Type { get; set; }

        public double Min { get; set; }

        public double Max { get; set; }

        public AxisScaling Clone()
        {
            return (AxisScaling)this.MemberwiseClone();
        }
    }
}
