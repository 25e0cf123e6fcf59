using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Vehicle.Diagnostics;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// Aggregation helpers: the trips of the tally log grouped into one window of periods, the
    /// value of a metric for a trip or a total in the user's units, and the period labels.
    /// </summary>
    public static class AggregationHelper
    {
        /// <summary>
        /// The trips of one window, grouped by their start date. The window is the calendar span
        /// one step above the grouping: a day without grouping (one group of trips), a week of
        /// days, a month of weeks, a year of months. Every period of the window has a group,
        /// empty or not. The interval steps back that many windows from the one holding today.
        /// </summary>
        public static AggregationResult Aggregate(Tallies.TallyLog tallyLog, HostEvents.GroupingPeriod period, int interval)
        {
            DateTime today = Core.Clock.Now().Date;
            DateTime windowStart;
            DateTime windowEnd;
            switch (period)
            {
                case HostEvents.GroupingPeriod.Month:
                    windowStart = new DateTime(today.Year, 1, 1).AddYears(-interval);
                    windowEnd = windowStart.AddYears(1);
                    break;
                case HostEvents.GroupingPeriod.Week:
                    windowStart = new DateTime(today.Year, today.Month, 1).AddMonths(-interval);
                    windowEnd = windowStart.AddMonths(1);
                    break;
                case HostEvents.GroupingPeriod.Day:
                    windowStart = StartOfWeek(today).AddDays(-7 * interval);
                    windowEnd = windowStart.AddDays(7);
                    break;
                default:
                    windowStart = today.AddDays(-interval);
                    windowEnd = windowStart.AddDays(1);
                    break;
            }
            List<AggregationGroup> groups = new List<AggregationGroup>();
            for (DateTime start = PeriodStart(period, windowStart); start < windowEnd; start = NextPeriod(period, start))
            {
                groups.Add(new AggregationGroup(period, start < windowStart ? windowStart : start));
            }
            foreach (TallyEntry entry in tallyLog.GetEntries())
            {
                DateTime started = entry.GetStartDate();
                if (started < windowStart || started >= windowEnd)
                {
                    continue;
                }
                AggregationGroup group = groups.Last(g => g.GetStartDate() <= started);
                group.Add(entry);
            }
            return new AggregationResult(tallyLog, period, windowStart, windowEnd.AddDays(-1), groups);
        }

        /// <summary>
        /// The label of a span of periods: months by name and year, days by date; one label when
        /// both ends fall in the same period.
        /// </summary>
        public static string FormatPeriod(HostEvents.GroupingPeriod period, DateTime start, DateTime end)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            string format = period == HostEvents.GroupingPeriod.Month ? "Y" : "d";
            string first = start.ToString(format, culture);
            string last = end.ToString(format, culture);
            return first == last ? first : string.Format(culture, "{0} - {1}", first, last);
        }

        /// <summary>
        /// The quantity a metric measures and the label of the unit the options show it in.
        /// </summary>
        public static HostEvents.UnitDescriptor GetUnitInfo(TallyMetric metric, Core.StorageDocument options)
        {
            MeasurementUnit unit = GetMeasurementUnit(metric);
            Core.UnitCategory category = FindCategory(unit);
            string label = category != null ? options.GetUnit(category).GetDisplayName() : UnitCatalog.GetParameterSet(unit).GetParameters().First().Label;
            return new HostEvents.UnitDescriptor(WelmeBex.Resources.ResourceUtilities.GetDescription(unit), label);
        }

        /// <summary>
        /// The metric's value for a trip or a total, in the unit the options show it in. Averages
        /// over no time and fuel economy over no distance or no fuel are 0.
        /// </summary>
        public static double GetTallyValue(Tallies.TallyLog tallyLog, TallyEntry entry, TallyMetric metric, Core.StorageDocument options)
        {
            double value;
            switch (metric)
            {
                case TallyMetric.MaxSpeed:
                    value = entry.GetMaxSpeed();
                    break;
                case TallyMetric.AverageSpeed:
                    value = entry.GetHours() > 0d ? entry.GetDistance() / entry.GetHours() : 0d;
                    break;
                case TallyMetric.Distance:
                    value = entry.GetDistance();
                    break;
                case TallyMetric.FuelRate:
                    value = entry.GetHours() > 0d ? entry.GetFuel() / entry.GetHours() : 0d;
                    break;
                case TallyMetric.Fuel:
                    value = entry.GetFuel();
                    break;
                default:
                    value = GetFuelEconomy(entry);
                    break;
            }
            if (value == 0d)
            {
                return 0d;
            }
            Core.UnitCategory category = FindCategory(GetMeasurementUnit(metric));
            return category != null ? options.GetUnit(category).Convert(value) : value;
        }

        /// <summary>
        /// Removes the trips from the logs they belong to.
        /// </summary>
        public static void RemoveEntries(List<TallyEntry> entries)
        {
            foreach (TallyEntry entry in entries)
            {
                if (entry.CanDelete())
                {
                    entry.GetLog().Remove(entry);
                }
            }
        }

        /// <summary>
        /// The fuel over the distance in liters per 100 km; 0 without distance or fuel.
        /// </summary>
        internal static double GetFuelEconomy(TallyEntry entry)
        {
            return entry.GetDistance() > 0d && entry.GetFuel() > 0d ? entry.GetFuel() * 100d / entry.GetDistance() : 0d;
        }

        private static MeasurementUnit GetMeasurementUnit(TallyMetric metric)
        {
            switch (metric)
            {
                case TallyMetric.MaxSpeed:
                case TallyMetric.AverageSpeed:
                    return MeasurementUnit.Speed;
                case TallyMetric.Distance:
                    return MeasurementUnit.Distance;
                case TallyMetric.FuelRate:
                    return MeasurementUnit.FuelRate;
                case TallyMetric.Fuel:
                    return MeasurementUnit.FluidVolume;
                default:
                    return MeasurementUnit.FuelEconomy;
            }
        }

        private static Core.UnitCategory FindCategory(MeasurementUnit unit)
        {
            return Core.UnitCategories.GetAll().FirstOrDefault(category => category.GetSettingKey() == unit);
        }

        private static DateTime StartOfWeek(DateTime day)
        {
            DayOfWeek first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            return day.AddDays(-(((int)day.DayOfWeek - (int)first + 7) % 7));
        }

        private static DateTime PeriodStart(HostEvents.GroupingPeriod period, DateTime day)
        {
            return period == HostEvents.GroupingPeriod.Week ? StartOfWeek(day) : day;
        }

        private static DateTime NextPeriod(HostEvents.GroupingPeriod period, DateTime start)
        {
            switch (period)
            {
                case HostEvents.GroupingPeriod.Month:
                    return start.AddMonths(1);
                case HostEvents.GroupingPeriod.Week:
                    return start.AddDays(7);
                case HostEvents.GroupingPeriod.Day:
                    return start.AddDays(1);
                default:
                    return DateTime.MaxValue;
            }
        }
    }
}
