using System;
using System.Collections.Generic;
using System.Linq;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// A unit category: a measured quantity whose values can be shown in one of several units.
    /// </summary>
    public class UnitCategory
    {
        private readonly ParameterSet set;
        private readonly UnitOption[] options;

        internal UnitCategory(ParameterSet set)
        {
            this.set = set;
            this.options = set.GetParameters().Select(parameter => new UnitOption(parameter)).ToArray();
        }

        /// <summary>
        /// The measured quantity; its description is the category's display text.
        /// </summary>
        public MeasurementUnit GetSettingKey()
        {
            return this.set.MeasurementUnit;
        }

        /// <summary>
        /// The units of the category, the metric base unit first and the English unit second.
        /// </summary>
        public IEnumerable<UnitOption> GetOptions()
        {
            return this.options;
        }
    }
}
