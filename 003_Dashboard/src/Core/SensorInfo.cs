using System;

namespace Core
{
    /// <summary>
    /// An oxygen sensor: where it sits, such as bank 1 sensor 1, and whether the vehicle has it.
    /// </summary>
    public class SensorInfo
    {
        private readonly bool available;

        public SensorInfo(string name, bool available)
        {
            Name = name;
            this.available = available;
        }

        /// <summary>
        /// The sensor's location, such as bank 1 sensor 1.
        /// </summary>
        public string Name { get; private set; }

        public string Description()
        {
            return Name;
        }

        public bool Available()
        {
            return available;
        }
    }
}
