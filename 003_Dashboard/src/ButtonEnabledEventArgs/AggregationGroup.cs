using System;
using System.Collections;
using System.Collections.Generic;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// An aggregation group: the trips that started in one period (a day, a week or a month, or
    /// the whole window without grouping).
    /// </summary>
    public class AggregationGroup : IEnumerable<TallyEntry>
    {
        private readonly HostEvents.GroupingPeriod period;
        private readonly DateTime startDate;
        private readonly List<TallyEntry> entries = new List<TallyEntry>();

        internal AggregationGroup(HostEvents.GroupingPeriod period, DateTime startDate)
        {
            this.period = period;
            this.startDate = startDate;
        }

        public HostEvents.GroupingPeriod GetGroupingPeriod()
        {
            return period;
        }

        public DateTime GetStartDate()
        {
            return startDate;
        }

        /// <summary>
        /// The group's trips summed into one; null when the group holds none.
        /// </summary>
        public TallyEntry GetTotal()
        {
            return TallyEntry.Sum(entries);
        }

        internal void Add(TallyEntry entry)
        {
            entries.Add(entry);
        }

        public IEnumerator<TallyEntry> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
