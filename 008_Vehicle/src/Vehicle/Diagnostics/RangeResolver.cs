using System;
using System.Globalization;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Works out the display ranges of a ranged test: one from the lower of the value and the
    /// minimum up to the minimum, and one from the maximum up to the higher of the value and the
    /// maximum, each stepped in tenths of the limits' span.
    /// </summary>
    internal static class RangeResolver
    {
        internal static void getMinAndMax(int index, double minValue, double maxValue, double value, out Range min, out Range max)
        {
            double increment = Math.Abs(maxValue - minValue) / 10d;
            min = new Range(Math.Min(value, minValue), minValue, increment, minValue.ToString(CultureInfo.CurrentCulture));
            max = new Range(maxValue, Math.Max(value, maxValue), increment, maxValue.ToString(CultureInfo.CurrentCulture));
        }
    }
}
