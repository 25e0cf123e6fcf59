using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// A numeric PID response: the number a PID was read with, in the PID's units.
    /// </summary>
    public class DataItem : PidResponse
    {
        private readonly double value;

        public DataItem(PidCodepoint pid, double value)
            : base(pid, value.ToString(CultureInfo.CurrentCulture))
        {
            this.value = value;
        }

        /// <summary>
        /// A value read at the given time, as a played back log gives it.
        /// </summary>
        public DataItem(PidCodepoint pid, double value, DateTime timestamp)
            : this(pid, value)
        {
            this.timestamp = timestamp;
        }

        public double GetValue()
        {
            return value;
        }

        public string GetUnits()
        {
            return GetPid().GetUnits();
        }
    

        // The quantity a PID measures, by the metric unit its value is decoded in; a PID whose
        // unit names none of these is shown as read.
        private static readonly Dictionary<string, MeasurementUnit> quantities = new Dictionary<string, MeasurementUnit>
        {
            { "km/h", MeasurementUnit.Speed },
            { "km", MeasurementUnit.Distance },
            { "°C", MeasurementUnit.Temperature },
            { "kPa", MeasurementUnit.Pressure },
            { "L", MeasurementUnit.FluidVolume },
            { "L/h", MeasurementUnit.FuelRate },
            { "L/100km", MeasurementUnit.FuelEconomy },
            { "g/s", MeasurementUnit.Airflow },
        };

        private readonly DateTime timestamp = Clock.Now();
        private Dashboard.Unit unitSystem = Dashboard.Unit.Metric;
        private StorageDocument document;

        /// <summary>
        /// The PID the value was read for.
        /// </summary>
        public PidCodepoint GetDefinition()
        {
            return GetPid();
        }

        /// <summary>
        /// When the value was read.
        /// </summary>
        public DateTime GetTimestamp()
        {
            return timestamp;
        }

        /// <summary>
        /// The value as read, in the PID's metric units.
        /// </summary>
        public double GetNumericValue()
        {
            return value;
        }

        /// <summary>
        /// The protocol the value was read over, as the status bar shows it.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The unit system the value is shown in.
        /// </summary>
        public Dashboard.Unit GetUnitSystem()
        {
            return unitSystem;
        }

        public void SetUnitSystem(Dashboard.Unit system)
        {
            unitSystem = system;
        }

        /// <summary>
        /// A value in the PID's metric units, in the unit the system shows the PID's quantity in:
        /// the imperial system takes the quantity's first alternate unit, the others keep the metric one.
        /// </summary>
        public double ConvertToUnitSystem(double metricValue, Dashboard.Unit system)
        {
            Parameter unit = GetSystemUnit(system);
            return unit != null ? unit.Conversion(metricValue) : metricValue;
        }

        /// <summary>
        /// Shows the value in the units the document chooses.
        /// </summary>
        public void Apply(StorageDocument units)
        {
            document = units;
        }

        /// <summary>
        /// The value in the units last applied, or else in the unit system's.
        /// </summary>
        public double ValueDbl
        {
            get { return document != null ? GetValue(document) : ConvertToUnitSystem(value, unitSystem); }
        }

        /// <summary>
        /// The label of the units <see cref="ValueDbl"/> is in.
        /// </summary>
        public string Units
        {
            get
            {
                if (document != null)
                {
                    return GetUnitLabel(document);
                }
                Parameter unit = GetSystemUnit(unitSystem);
                return unit != null ? unit.Label : GetUnits();
            }
        }

        /// <summary>
        /// The value in the unit the document chooses for the PID's quantity; a quantity with no
        /// choice of unit keeps the metric value.
        /// </summary>
        public double GetValue(StorageDocument units)
        {
            UnitCategory category = FindCategory();
            return category != null && units != null ? units.GetUnit(category).Convert(value) : value;
        }

        /// <summary>
        /// The label of the unit the document chooses for the PID's quantity.
        /// </summary>
        public string GetUnitLabel(StorageDocument units)
        {
            UnitCategory category = FindCategory();
            return category != null && units != null ? units.GetUnit(category).GetDisplayName() : GetUnits();
        }

        private UnitCategory FindCategory()
        {
            MeasurementUnit quantity;
            if (GetUnits() == null || !quantities.TryGetValue(GetUnits(), out quantity))
            {
                return null;
            }
            return UnitCategories.GetAll().FirstOrDefault(category => category.GetSettingKey() == quantity);
        }

        /// <summary>
        /// The imperial unit of the PID's quantity; null for the other systems and for a quantity
        /// with one unit only.
        /// </summary>
        private Parameter GetSystemUnit(Dashboard.Unit system)
        {
            MeasurementUnit quantity;
            if (system != Dashboard.Unit.Imperial || GetUnits() == null || !quantities.TryGetValue(GetUnits(), out quantity))
            {
                return null;
            }
            ParameterSet set = UnitCatalog.GetParameterSet(quantity);
            return set != null && set.GetParameters().Count() > 1 ? set.GetParameter(ValueUnit.Imperial) : null;
        }
    }
}
