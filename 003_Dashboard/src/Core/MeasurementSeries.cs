using System;

namespace Core
{
    /// <summary>
    /// A series of measurements, known by its description and its name.
    /// </summary>
    public class MeasurementSeries
    {
        public MeasurementSeries(string description, string name)
        {
            Description = description;
            Name = name;
        }

        public string Description { get; private set; }

        public string Name { get; private set; }
    }
}
