using System;
using System.Linq;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// The names of a PID's unit in metric and in English units.
    /// </summary>
    public class UnitNames
    {
        private readonly string metric;
        private readonly string english;

        public UnitNames(string metric, string english)
        {
            this.metric = metric ?? string.Empty;
            this.english = english ?? string.Empty;
        }

        public string Metric
        {
            get { return metric; }
        }

        public string English
        {
            get { return english; }
        }

        /// <summary>
        /// The unit name the document shows: the English name where the document's speed is in
        /// an English unit, else the metric name.
        /// </summary>
        public string GetName(StorageDocument document)
        {
            return IsEnglish(document) ? english : metric;
        }

        /// <summary>
        /// Whether the document shows English units: its speed unit is not the metric base unit.
        /// A document without a speed category shows metric units.
        /// </summary>
        public static bool IsEnglish(StorageDocument document)
        {
            if (document == null)
            {
                return false;
            }
            foreach (UnitCategory category in UnitCategories.GetAll())
            {
                if (category.GetSettingKey() == MeasurementUnit.Speed)
                {
                    return document.GetUnit(category) != category.GetOptions().First();
                }
            }
            return false;
        }
    }
}
