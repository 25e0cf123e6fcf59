using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The fuel economy worked out from one fuel rate PID and the vehicle speed: the readings of
    /// both are integrated over the time between them into distance (km) and fuel (L), and each
    /// new reading gives the fuel used on average (L/h), the instant economy (L/100 km) and the
    /// economy over all the distance so far (L/100 km).
    /// </summary>
    public class FuelEconomyCalculation
    {
        private const string SpeedKey = "010D";

        private readonly object syncRoot = new object();
        private readonly PidCodepoint source;
        private readonly FuelEconomyPid average;
        private readonly FuelEconomyPid instant;
        private readonly FuelEconomyPid total;
        private DateTime speedTime;
        private double speed = double.NaN;
        private DateTime rateTime;
        private double rate = double.NaN;
        private DateTime firstRateTime;
        private double distance;
        private double fuel;

        internal FuelEconomyCalculation(PidCodepoint source)
        {
            this.source = source;
            string key = source.GetIdentifier();
            average = new FuelEconomyPid(key + "-AVG", "Average fuel consumption", "L/h");
            instant = new FuelEconomyPid(key + "-FE", "Instant fuel economy", "L/100km");
            total = new FuelEconomyPid(key + "-TFE", "Total fuel economy", "L/100km");
        }

        /// <summary>
        /// The fuel used on average since the first fuel rate reading.
        /// </summary>
        public FuelEconomyPid GetAverageFuelConsumption()
        {
            return average;
        }

        /// <summary>
        /// The fuel economy at the last readings.
        /// </summary>
        public FuelEconomyPid GetInstantFuelEconomy()
        {
            return instant;
        }

        /// <summary>
        /// The fuel economy over all the distance since the first readings.
        /// </summary>
        public FuelEconomyPid GetTotalFuelEconomy()
        {
            return total;
        }

        /// <summary>
        /// Takes a reading in; a vehicle speed or fuel rate reading gives the three values once
        /// both have been read, any other reading gives none. Economies over no distance are 0.
        /// </summary>
        internal IList<DataItem> Add(PidResponse reading)
        {
            List<DataItem> results = new List<DataItem>();
            DataItem item = reading as DataItem;
            if (item == null)
            {
                return results;
            }
            lock (syncRoot)
            {
                DateTime time = item.GetTimestamp();
                if (item.GetPid().GetIdentifier() == SpeedKey)
                {
                    if (!double.IsNaN(speed))
                    {
                        distance += (speed + item.GetValue()) / 2d * Hours(speedTime, time);
                    }
                    speed = item.GetValue();
                    speedTime = time;
                }
                else if (item.GetPid().Matches(source))
                {
                    if (double.IsNaN(rate))
                    {
                        firstRateTime = time;
                    }
                    else
                    {
                        fuel += (rate + item.GetValue()) / 2d * Hours(rateTime, time);
                    }
                    rate = item.GetValue();
                    rateTime = time;
                }
                else
                {
                    return results;
                }
                if (double.IsNaN(speed) || double.IsNaN(rate))
                {
                    return results;
                }
                double hours = Hours(firstRateTime, rateTime);
                results.Add(new DataItem(average, hours > 0d ? fuel / hours : rate));
                results.Add(new DataItem(instant, speed > 0d ? rate * 100d / speed : 0d));
                results.Add(new DataItem(total, distance > 0d ? fuel * 100d / distance : 0d));
            }
            return results;
        }

        private static double Hours(DateTime from, DateTime to)
        {
            return Math.Max(0d, (to - from).TotalHours);
        }

        /// <summary>
        /// The fuel usage values, when the vehicle answers both the fuel rate and the vehicle
        /// speed they are worked out from; none otherwise.
        /// </summary>
        public PidCodepoint[] GetItems(EcuSelectionModel obd)
        {
            PidCodepoint[] answered = obd.GetAllPids();
            bool supported = Array.Exists(answered, pid => pid.Matches(source))
                && Array.Exists(answered, pid => pid.GetIdentifier() == SpeedKey);
            return supported ? new PidCodepoint[] { average, instant, total } : new PidCodepoint[0];
        }
    }
}
