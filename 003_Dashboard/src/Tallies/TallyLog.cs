using System;
using System.Collections.Generic;

namespace Tallies
{
    /// <summary>
    /// A tally log: the trips tallied for the fuel report, oldest first. The vehicle speed and
    /// the engine fuel rate are added as they are read; each is integrated over the time since
    /// its previous reading into the ongoing trip's distance and fuel. The trip ends when the
    /// tracker ends it (when the connection closes); the next reading begins a new one.
    /// </summary>
    public class TallyLog
    {
        private readonly object syncRoot = new object();
        private readonly List<ButtonEnabledEventArgs.TallyEntry> entries = new List<ButtonEnabledEventArgs.TallyEntry>();
        private ButtonEnabledEventArgs.TallyEntry current;
        private DateTime lastSpeedTime;
        private double lastSpeed = double.NaN;
        private DateTime lastFuelRateTime;
        private double lastFuelRate = double.NaN;
        private DateTime lastNotified;

        /// <summary>
        /// Raised after a trip was extended (at most once a second), ended or removed.
        /// </summary>
        public event EventHandler<TallyUpdatedEventArgs> TallyUpdated;

        /// <summary>
        /// The trips, oldest first, the ongoing one last.
        /// </summary>
        public ButtonEnabledEventArgs.TallyEntry[] GetEntries()
        {
            lock (syncRoot)
            {
                return entries.ToArray();
            }
        }

        /// <summary>
        /// Adds a vehicle speed reading (km/h): the distance since the previous reading is the
        /// mean of the two speeds over the time between them.
        /// </summary>
        public void AddSpeed(DateTime time, double speed)
        {
            lock (syncRoot)
            {
                ButtonEnabledEventArgs.TallyEntry entry = GetCurrent(time);
                double distance = double.IsNaN(lastSpeed) ? 0d : (lastSpeed + speed) / 2d * Hours(lastSpeedTime, time);
                entry.Extend(time, distance, 0d, speed);
                lastSpeed = speed;
                lastSpeedTime = time;
            }
            OnTripExtended(time);
        }

        /// <summary>
        /// Adds an engine fuel rate reading (L/h): the fuel since the previous reading is the mean
        /// of the two rates over the time between them.
        /// </summary>
        public void AddFuelRate(DateTime time, double fuelRate)
        {
            lock (syncRoot)
            {
                ButtonEnabledEventArgs.TallyEntry entry = GetCurrent(time);
                double fuel = double.IsNaN(lastFuelRate) ? 0d : (lastFuelRate + fuelRate) / 2d * Hours(lastFuelRateTime, time);
                entry.Extend(time, 0d, fuel, 0d);
                lastFuelRate = fuelRate;
                lastFuelRateTime = time;
            }
            OnTripExtended(time);
        }

        /// <summary>
        /// Ends the ongoing trip, if there is one.
        /// </summary>
        public void EndTrip()
        {
            lock (syncRoot)
            {
                if (current == null)
                {
                    return;
                }
                current.End();
                current = null;
                lastSpeed = double.NaN;
                lastFuelRate = double.NaN;
            }
            OnTallyUpdated();
        }

        /// <summary>
        /// The distance over the fuel of all trips, in liters per 100 km; 0 before any distance.
        /// </summary>
        public double GetTotalFuelEconomy()
        {
            ButtonEnabledEventArgs.TallyEntry total = ButtonEnabledEventArgs.TallyEntry.Sum(GetEntries());
            return total == null ? 0d : ButtonEnabledEventArgs.AggregationHelper.GetFuelEconomy(total);
        }

        internal void Remove(ButtonEnabledEventArgs.TallyEntry entry)
        {
            lock (syncRoot)
            {
                if (entry == current || !entries.Remove(entry))
                {
                    return;
                }
            }
            OnTallyUpdated();
        }

        private ButtonEnabledEventArgs.TallyEntry GetCurrent(DateTime time)
        {
            if (current == null)
            {
                current = new ButtonEnabledEventArgs.TallyEntry(this, time, time, true, 0d, 0d, 0d);
                entries.Add(current);
            }
            return current;
        }

        private static double Hours(DateTime from, DateTime to)
        {
            return Math.Max(0d, (to - from).TotalHours);
        }

        /// <summary>
        /// A trip is extended by every reading, several a second, and each update redraws the fuel
        /// report on the UI thread: extensions are told at most once a second.
        /// </summary>
        private void OnTripExtended(DateTime time)
        {
            if ((time - lastNotified).TotalSeconds < 1d)
            {
                return;
            }
            lastNotified = time;
            OnTallyUpdated();
        }

        private void OnTallyUpdated()
        {
            EventHandler<TallyUpdatedEventArgs> handler = TallyUpdated;
            if (handler != null)
            {
                handler(this, new TallyUpdatedEventArgs());
            }
        }
    }
}
