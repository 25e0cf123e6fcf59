using System;
using System.Collections.Generic;
using System.Linq;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// A stored document of settings.
    /// </summary>
    public class StorageDocument
    {
        private readonly Dictionary<MeasurementUnit, UnitOption> units = new Dictionary<MeasurementUnit, UnitOption>();

        /// <summary>
        /// The unit chosen for a category; a category with no choice yet shows its metric base unit.
        /// </summary>
        public UnitOption GetUnit(UnitCategory category)
        {
            UnitOption unit;
            return this.units.TryGetValue(category.GetSettingKey(), out unit) ? unit : category.GetOptions().First();
        }

        /// <summary>
        /// Chooses the unit of a category; true when this changed the choice.
        /// </summary>
        public bool SetUnit(MeasurementUnit key, UnitOption unit)
        {
            UnitOption current;
            if (this.units.TryGetValue(key, out current) && current == unit)
            {
                return false;
            }
            this.units[key] = unit;
            return true;
        }

        /// <summary>
        /// A document with every category set to its metric base unit.
        /// </summary>
        public static StorageDocument CreateMetricDefaults()
        {
            return CreateDefaults(0);
        }

        /// <summary>
        /// A document with every category set to its English unit.
        /// </summary>
        public static StorageDocument CreateEnglishDefaults()
        {
            return CreateDefaults(1);
        }

        private static StorageDocument CreateDefaults(int index)
        {
            var document = new StorageDocument();
            foreach (UnitCategory category in UnitCategories.GetAll())
            {
                document.units[category.GetSettingKey()] = category.GetOptions().ElementAt(index);
            }
            return document;
        }
    }
}
