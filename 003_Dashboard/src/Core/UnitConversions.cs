using System;

namespace Core
{
    /// <summary>
    /// Conversions of a value from metric to English units.
    /// </summary>
    public static class UnitConversions
    {
        /// <summary>
        /// The conversion of a value whose English and metric units are the same.
        /// </summary>
        public static double Identity(double value)
        {
            return value;
        }
    }
}
