using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the unit system.
    /// </summary>
    public class UnitSystemChangedEventArgs : EventArgs
    {
        private readonly Dashboard.Unit unitSystem;

        public UnitSystemChangedEventArgs(Dashboard.Unit unitSystem)
        {
            this.unitSystem = unitSystem;
        }

        /// <summary>
        /// The unit system now in use.
        /// </summary>
        public Dashboard.Unit GetUnitSystem()
        {
            return this.unitSystem;
        }
    }
}
