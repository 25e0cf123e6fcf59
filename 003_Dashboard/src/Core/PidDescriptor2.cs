using System;
using System.Globalization;
using WelmeBex.PIDPlugin;

namespace Core
{
    /// <summary>
    /// Describes a PID of a plug-in: a reading a plug-in makes, known by the plug-in's identifier
    /// for it, with its units and range in metric and English units.
    /// </summary>
    public class PidDescriptor2 : PidCodepoint
    {
        private readonly string description;
        private readonly int index;
        private readonly UnitNames unitNames;
        private readonly UnitBounds bounds;
        private readonly UnitConverter toEnglish;
        private readonly PluginPidId pluginId;

        public PidDescriptor2(string name, string description, int index, UnitNames unitNames, UnitBounds bounds, UnitConverter toEnglish, PluginPidId pluginId)
            : base(pluginId.ToString().Length > 0 ? pluginId.ToString() : name, name, unitNames.Metric, true)
        {
            this.description = description;
            this.index = index;
            this.unitNames = unitNames;
            this.bounds = bounds;
            this.toEnglish = toEnglish;
            this.pluginId = pluginId;
        }

        /// <summary>
        /// The place of the reading among the readings of all plug-ins.
        /// </summary>
        public int Index
        {
            get { return index; }
        }

        public PluginPidId PluginId
        {
            get { return pluginId; }
        }

        public override string Description()
        {
            return string.IsNullOrEmpty(description) ? base.Description() : description;
        }

        public override string GetUnitName(StorageDocument document)
        {
            return unitNames.GetName(document);
        }

        public override UnitBounds GetBounds()
        {
            return bounds;
        }

        /// <summary>
        /// The value in English units of a metric value.
        /// </summary>
        public double ToEnglish(double metric)
        {
            return toEnglish(metric);
        }

        /// <summary>
        /// The reading's name and its unit in the units the document shows, e.g. "Boost (psi)".
        /// </summary>
        public string FormatValue(StorageDocument document)
        {
            string unit = unitNames.GetName(document);
            return string.IsNullOrEmpty(unit) ? Name : string.Format(CultureInfo.CurrentCulture, "{0} ({1})", Name, unit);
        }
    }
}
