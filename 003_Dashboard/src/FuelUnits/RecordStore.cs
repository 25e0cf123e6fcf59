using System;
using System.Linq;
using Core;
using Vehicle.Diagnostics;

namespace FuelUnits
{
    /// <summary>
    /// Shows fuel figures in the units the user chose: fuel economy (metric base liters per
    /// 100 km) and fuel consumption (metric base liters per hour).
    /// </summary>
    public static class RecordStore
    {
        /// <summary>
        /// A fuel economy in liters per 100 km, in the chosen fuel economy unit; 0 stays 0.
        /// </summary>
        public static double ConvertFuelEconomy(double value, StorageDocument units)
        {
            return Convert(MeasurementUnit.FuelEconomy, value, units);
        }

        /// <summary>
        /// A fuel consumption in liters per hour, in the chosen fuel rate unit.
        /// </summary>
        public static double ConvertFuelConsumption(double value, StorageDocument units)
        {
            return Convert(MeasurementUnit.FuelRate, value, units);
        }

        /// <summary>
        /// The label of the chosen fuel consumption unit.
        /// </summary>
        public static string GetFuelConsumptionUnitLabel(StorageDocument units)
        {
            return units.GetUnit(FindCategory(MeasurementUnit.FuelRate)).GetDisplayName();
        }

        /// <summary>
        /// The label of the chosen fuel economy unit.
        /// </summary>
        public static string GetFuelEconomyUnitLabel(StorageDocument units)
        {
            return units.GetUnit(FindCategory(MeasurementUnit.FuelEconomy)).GetDisplayName();
        }

        private static double Convert(MeasurementUnit quantity, double value, StorageDocument units)
        {
            // Units that divide by the value (miles per gallon, km per liter) have no value for 0.
            if (value == 0d)
            {
                return 0d;
            }
            return units.GetUnit(FindCategory(quantity)).Convert(value);
        }

        private static UnitCategory FindCategory(MeasurementUnit quantity)
        {
            return UnitCategories.GetAll().First(category => category.GetSettingKey() == quantity);
        }
    }
}
