using System;

namespace Reports
{
    /// <summary>
    /// One oxygen sensor test result: the value read and the range it must lie in.
    /// </summary>
    public class SensorReading
    {
        public SensorReading(string description, double value, double minimumValue, double maximumValue, string units)
        {
            Description = description;
            Value = value;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            Units = units;
        }

        public string Description { get; private set; }
        public double Value { get; private set; }
        public double MinimumValue { get; private set; }
        public double MaximumValue { get; private set; }
        public string Units { get; private set; }

        /// <summary>
        /// The test passes when the value lies within its limits, both included.
        /// </summary>
        public bool Valid
        {
            get { return Value >= MinimumValue && Value <= MaximumValue; }
        }
    }
}
