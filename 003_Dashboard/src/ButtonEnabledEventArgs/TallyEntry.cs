using System;
using System.Collections.Generic;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// A tally entry: one trip of the tally log, from its start to its end (or still ongoing),
    /// with the distance driven, the fuel used and the highest speed, in the base units
    /// (kilometers, liters, kilometers per hour).
    /// </summary>
    public class TallyEntry
    {
        private readonly Tallies.TallyLog log;
        private readonly DateTime startDate;
        private DateTime endDate;
        private bool ongoing;
        private double distance;
        private double fuel;
        private double maxSpeed;

        internal TallyEntry(Tallies.TallyLog log, DateTime startDate, DateTime endDate, bool ongoing, double distance, double fuel, double maxSpeed)
        {
            this.log = log;
            this.startDate = startDate;
            this.endDate = endDate;
            this.ongoing = ongoing;
            this.distance = distance;
            this.fuel = fuel;
            this.maxSpeed = maxSpeed;
        }

        public DateTime GetStartDate()
        {
            return startDate;
        }

        /// <summary>
        /// The time of the latest sample while the trip is ongoing.
        /// </summary>
        public DateTime GetEndDate()
        {
            return endDate;
        }

        public bool IsOngoing()
        {
            return ongoing;
        }

        /// <summary>
        /// The trip still being tallied can't be deleted; a total has no log to be deleted from.
        /// </summary>
        public bool CanDelete()
        {
            return log != null && !ongoing;
        }

        internal Tallies.TallyLog GetLog()
        {
            return log;
        }

        internal double GetDistance()
        {
            return distance;
        }

        internal double GetFuel()
        {
            return fuel;
        }

        internal double GetMaxSpeed()
        {
            return maxSpeed;
        }

        internal double GetHours()
        {
            return Math.Max(0d, (endDate - startDate).TotalHours);
        }

        internal void Extend(DateTime time, double addedDistance, double addedFuel, double speed)
        {
            if (time > endDate)
            {
                endDate = time;
            }
            distance += addedDistance;
            fuel += addedFuel;
            maxSpeed = Math.Max(maxSpeed, speed);
        }

        internal void End()
        {
            ongoing = false;
        }

        /// <summary>
        /// The entries summed into one: from the first start to the last end, the distances and
        /// fuel added, the highest speed kept; null when there are none.
        /// </summary>
        internal static TallyEntry Sum(ICollection<TallyEntry> entries)
        {
            TallyEntry total = null;
            foreach (TallyEntry entry in entries)
            {
                if (total == null)
                {
                    total = new TallyEntry(null, entry.startDate, entry.endDate, entry.ongoing, entry.distance, entry.fuel, entry.maxSpeed);
                    continue;
                }
                DateTime start = entry.startDate < total.startDate ? entry.startDate : total.startDate;
                DateTime end = entry.endDate > total.endDate ? entry.endDate : total.endDate;
                total = new TallyEntry(null, start, end, total.ongoing || entry.ongoing, total.distance + entry.distance, total.fuel + entry.fuel, Math.Max(total.maxSpeed, entry.maxSpeed));
            }
            return total;
        }
    }
}
