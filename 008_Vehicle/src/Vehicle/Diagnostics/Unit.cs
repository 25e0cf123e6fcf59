using System;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A value decoded from a response frame, with the time it was read.
    /// </summary>
    public class Unit
    {
        public Unit(double value, DateTime timestamp)
        {
            Value = value;
            Timestamp = timestamp;
        }

        public double Value { get; private set; }

        public DateTime Timestamp { get; private set; }
    }
}
