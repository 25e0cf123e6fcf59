/*
 * Holds the display values of one trip as strings, plus the tally entry that the Details property
 * returns. The properties only store and return what callers assign, with no conversion or
 * checking, so formatting and any parsing take place wherever the values are produced and read.
 */
namespace PidSelection
{
    internal class TripRecord
    {
        /// <summary>
        /// Every text field stays null until a caller sets it; units and number format are whatever
        /// the producer wrote into the string.
        /// </summary>
        private string _group, _startTime, _endTime, _fuelEconomy, _fuel, _fuelRate;
        private string _distance, _averageSpeed, _maxSpeed;
        private ButtonEnabledEventArgs.TallyEntry _trip;

        public string Group
        {
            get
            {
                return _group;
            }
            set
            {
                _group = value;
            }
        }

        public string StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }

        public string EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;
            }
        }

        public string FuelEconomy
        {
            get
            {
                return _fuelEconomy;
            }
            set
            {
                _fuelEconomy = value;
            }
        }

        public string Fuel
        {
            get
            {
                return _fuel;
            }
            set
            {
                _fuel = value;
            }
        }

        public string FuelRate
        {
            get
            {
                return _fuelRate;
            }
            set
            {
                _fuelRate = value;
            }
        }

        public string Distance
        {
            get
            {
                return _distance;
            }
            set
            {
                _distance = value;
            }
        }

        public string AverageSpeed
        {
            get
            {
                return _averageSpeed;
            }
            set
            {
                _averageSpeed = value;
            }
        }

        public string MaxSpeed
        {
            get
            {
                return _maxSpeed;
            }
            set
            {
                _maxSpeed = value;
            }
        }

        /// <summary>
        /// Returns the tally entry that was last assigned, or the field's default if none was ever
        /// set; nothing ties it to the string properties.
        /// </summary>
        internal ButtonEnabledEventArgs.TallyEntry Details
        {
            get
            {
                return _trip;
            }
            set
            {
                _trip = value;
            }
        }
    }
}
