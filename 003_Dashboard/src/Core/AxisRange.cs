using System;

namespace Core
{
    /// <summary>
    /// An axis range: the lowest and highest value of an axis and how many points it is divided
    /// into.
    /// </summary>
    public class AxisRange : Charting.Axis2
    {
        public AxisRange(double minimum, double maximum)
            : this(minimum, maximum, 2)
        {
        }

        public AxisRange(double minimum, double maximum, int numberOfPoints)
            : base(minimum, maximum, numberOfPoints)
        {
        }

        public double Minimum
        {
            get { return this.Min; }
        }

        public double Maximum
        {
            get { return this.Max; }
        }
    }
}
