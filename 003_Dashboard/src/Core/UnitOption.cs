using System;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// A unit setting: one of the units a unit category can be shown in.
    /// </summary>
    public class UnitOption
    {
        private readonly Parameter parameter;

        internal UnitOption(Parameter parameter)
        {
            this.parameter = parameter;
        }

        /// <summary>
        /// The unit's label.
        /// </summary>
        public string GetDisplayName()
        {
            return this.parameter.Label;
        }

        /// <summary>
        /// A value of the category's metric base unit, in this unit.
        /// </summary>
        public double Convert(double baseValue)
        {
            return this.parameter.Conversion(baseValue);
        }
    }
}
