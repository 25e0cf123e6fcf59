using System;
using System.Collections.Generic;
using Core;

namespace Reports
{
    /// <summary>
    /// The test results of one oxygen sensor.
    /// </summary>
    public class SensorGroup
    {
        public SensorGroup(SensorInfo name, List<SensorReading> oxygenTestQueries)
        {
            Name = name;
            OxygenTestQueries = oxygenTestQueries ?? new List<SensorReading>();
        }

        /// <summary>
        /// The sensor the results belong to.
        /// </summary>
        public SensorInfo Name { get; private set; }

        public List<SensorReading> OxygenTestQueries { get; private set; }
    }
}
