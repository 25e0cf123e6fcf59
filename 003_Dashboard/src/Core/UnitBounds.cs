using System;
using WelmeBex.PIDPlugin;

namespace Core
{
    /// <summary>
    /// The range a PID's value lies in, kept in metric units, with the conversion that gives the
    /// range in English units.
    /// </summary>
    public class UnitBounds
    {
        private readonly AxisRange metric;
        private readonly UnitConverter toEnglish;

        /// <summary>
        /// A range that is the same in both unit systems.
        /// </summary>
        public UnitBounds(AxisRange metric)
            : this(metric, null)
        {
        }

        public UnitBounds(AxisRange metric, UnitConverter toEnglish)
        {
            this.metric = metric;
            this.toEnglish = toEnglish;
        }

        /// <summary>
        /// The range in the units the document shows.
        /// </summary>
        public AxisRange GetRange(StorageDocument document)
        {
            if (toEnglish == null || !UnitNames.IsEnglish(document))
            {
                return metric;
            }
            double low = toEnglish(metric.Minimum);
            double high = toEnglish(metric.Maximum);
            return new AxisRange(Math.Min(low, high), Math.Max(low, high), metric.NumberOfPoints);
        }

        /// <summary>
        /// The range in the unit system: metric, or the English units.
        /// </summary>
        public AxisRange Find(Dashboard.Unit unitSystem)
        {
            return GetRange(unitSystem == Dashboard.Unit.Imperial
                ? StorageDocument.CreateEnglishDefaults()
                : StorageDocument.CreateMetricDefaults());
        }
    }
}
