using System.Collections.Generic;
using System.Linq;
using Labels;

namespace Charts
{
    public partial class DataSeries
    {
        int barCount;
        List<float> barArray;
        List<float> barTimeArray;
        float barArrayMax;
        float barArrayMin;
        float barTimeArrayMax;
        float barTimeArrayMin;
        bool barTimeBased;
        BindingValue valueBinding;
        BindingValue timeBinding;

        /// <summary>
        /// Defaults to a time-based series.
        /// </summary>
        public DataSeries(List<float> barValues, List<float> barTimes, BindingValue valueBinding, BindingValue timeBinding)
            : this(barValues, barTimes, valueBinding, timeBinding, true)
        {
        }

        public DataSeries(List<float> barValues, List<float> barTimes, BindingValue valueBinding, BindingValue timeBinding, bool timeBased)
        {
            // This is set from the timeBased that is passed.
            barTimeBased = timeBased;
            // The lists are stored by reference, so later changes to them need the ranges
            // recomputed.
            barArray = barValues;
            barTimeArray = barTimes;
            this.valueBinding = valueBinding;
            this.timeBinding = timeBinding;
            // The ranges are computed once here, after the bindings are set.
            UpdateArrayRange();
            UpdateTimeRange();
        }

        /// <summary>
        /// The number of bars.
        /// </summary>
        internal int BarCount
        {
            get { return barCount; }
        }

        internal float ValueMinimum
        {
            get { return barArrayMin; }
        }

        internal float ValueMaximum
        {
            get { return barArrayMax; }
        }

        /// <summary>
        /// Where the bar's value lies between the smallest and the largest value, from 0 to 1; 1
        /// for every bar when all values are the same.
        /// </summary>
        internal float GetBarFraction(int index)
        {
            float range = barArrayMax - barArrayMin;
            return range > 0 ? (barArray[index] - barArrayMin) / range : 1f;
        }

        /// <summary>
        /// Counts the values and finds the smallest and largest; an empty list gives 0 for both.
        /// </summary>
        void UpdateArrayRange()
        {
            barCount = barArray.Count;
            barArrayMin = barCount > 0 ? barArray.Min() : 0f;
            barArrayMax = barCount > 0 ? barArray.Max() : 0f;
        }

        /// <summary>
        /// Finds the earliest and latest time; an empty list gives 0 for both.
        /// </summary>
        void UpdateTimeRange()
        {
            barTimeArrayMin = barTimeArray.Count > 0 ? barTimeArray.Min() : 0f;
            barTimeArrayMax = barTimeArray.Count > 0 ? barTimeArray.Max() : 0f;
        }
    }
}
