using System.Collections.Generic;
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

        /// <summary>
        /// Defaults to a time-based series.
        /// </summary>
        public DataSeries(List<float> barValues, List<float> barTimes, BindingValue valueBinding, BindingValue timeBinding)
            : this(barValues, barTimes, valueBinding, timeBinding, true)
        {
        }

        public DataSeries(List<float> barValues, List<float> barTimes, BindingValue valueBinding, BindingValue timeBinding, bool timeBased)
        {
            // This is set to true whatever timeBased is passed.
            barTimeBased = true;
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
    }
}
