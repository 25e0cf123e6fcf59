using System;

namespace Reporting
{
    /// <summary>
    /// A stored vehicle as the exported message log lists it.
    /// </summary>
    public class VehicleRecord
    {
        public string Vin { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public int Year { get; set; }

        public string Engine { get; set; }

        public string Protocol { get; set; }
    }
}
