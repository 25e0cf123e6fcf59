namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A linear conversion from US to metric units: metric = slope * us + intercept.
    /// </summary>
    public class ConversionCoefficients
    {
        internal double slope;
        internal double intercept;

        public ConversionCoefficients(double slope, double intercept)
        {
            this.slope = slope;
            this.intercept = intercept;
        }
    }
}
