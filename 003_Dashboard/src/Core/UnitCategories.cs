using System;
using System.Collections.Generic;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// The unit categories the user can choose a unit for: the catalog's unit sets that hold
    /// more than one unit. Built once, so categories and their options keep their identity.
    /// </summary>
    public static class UnitCategories
    {
        private static readonly UnitCategory[] all = Build();

        public static UnitCategory[] GetAll()
        {
            return all;
        }

        private static UnitCategory[] Build()
        {
            var categories = new List<UnitCategory>();
            foreach (MeasurementUnit unit in Enum.GetValues(typeof(MeasurementUnit)))
            {
                ParameterSet set = UnitCatalog.GetParameterSet(unit);
                if (set != null && new List<Parameter>(set.GetParameters()).Count > 1)
                {
                    categories.Add(new UnitCategory(set));
                }
            }
            return categories.ToArray();
        }
    }
}
