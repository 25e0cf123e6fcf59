using System;

namespace HostEvents
{
    /// <summary>
    /// The quantity a value measures and the label of the unit it is shown in.
    /// </summary>
    public class UnitDescriptor
    {
        private readonly string quantityName;
        private readonly string unitLabel;

        public UnitDescriptor(string quantityName, string unitLabel)
        {
            this.quantityName = quantityName;
            this.unitLabel = unitLabel;
        }

        public string GetQuantityName()
        {
            return quantityName;
        }

        public string GetUnitLabel()
        {
            return unitLabel;
        }
    }
}
