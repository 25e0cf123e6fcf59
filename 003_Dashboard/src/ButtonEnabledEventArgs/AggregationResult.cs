using System;
using System.Collections;
using System.Collections.Generic;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// An aggregation result: the groups of one window of the tally log, in date order, with the
    /// window's first and last day.
    /// </summary>
    public class AggregationResult : IEnumerable<AggregationGroup>
    {
        private readonly Tallies.TallyLog tallyLog;
        private readonly HostEvents.GroupingPeriod period;
        private readonly DateTime minDate;
        private readonly DateTime maxDate;
        private readonly List<AggregationGroup> groups;

        internal AggregationResult(Tallies.TallyLog tallyLog, HostEvents.GroupingPeriod period, DateTime minDate, DateTime maxDate, List<AggregationGroup> groups)
        {
            this.tallyLog = tallyLog;
            this.period = period;
            this.minDate = minDate;
            this.maxDate = maxDate;
            this.groups = groups;
        }

        public Tallies.TallyLog GetTallyLog()
        {
            return tallyLog;
        }

        public HostEvents.GroupingPeriod GetGroupingPeriod()
        {
            return period;
        }

        public DateTime GetMinDate()
        {
            return minDate;
        }

        public DateTime GetMaxDate()
        {
            return maxDate;
        }

        public IEnumerator<AggregationGroup> GetEnumerator()
        {
            return groups.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
