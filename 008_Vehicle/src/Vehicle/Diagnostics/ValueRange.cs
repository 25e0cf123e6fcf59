namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The lowest and highest value a parameter can show.
    /// </summary>
    public class ValueRange
    {
        private double minimum;
        private double maximum;

        public ValueRange(double minimum, double maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }
    }
}
