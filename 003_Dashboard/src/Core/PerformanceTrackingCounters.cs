using System;
using System.Collections;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Calibration counters: the in-use performance tracking counters in the order the vehicle
    /// reports them.
    /// </summary>
    public class PerformanceTrackingCounters : IEnumerable<PerformanceTrackingCounter>
    {
        private List<PerformanceTrackingCounter> counters = new List<PerformanceTrackingCounter>();

        internal void Add(PerformanceTrackingCounter counter)
        {
            counters.Add(counter);
        }

        public IEnumerator<PerformanceTrackingCounter> GetEnumerator()
        {
            return counters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
