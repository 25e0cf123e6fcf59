namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Readiness of the emission monitors.
    /// </summary>
    public static class Readiness
    {
        /// <summary>
        /// The names the monitor status report shows its monitors under.
        /// </summary>
        internal static class MonitorNames
        {
            internal static readonly string MilName = WelmeBex.Resources.General.Strings.MILText;
            internal static readonly string CatalystName = "Catalyst";
            internal static readonly string HeatedCatalystName = "Heated Catalyst";
            internal static readonly string EvapName = "Evaporative System";
            internal static readonly string SecondaryAirName = "Secondary Air System";
            internal static readonly string AcRefrigerantName = "A/C Refrigerant";
            internal static readonly string OxygenSensorName = "Oxygen Sensor";
            internal static readonly string BoostPressureName = "Boost Pressure";
            internal static readonly string NOxScrCatalystName = "NOx/SCR Aftertreatment";
            internal static readonly string NOxCatalystName = "NOx Catalyst";
            internal static readonly string DieselMisfireName = "Misfire";
            internal static readonly string MisfireName = "Misfire";
            internal static readonly string FuelSystemName = "Fuel System";
            internal static readonly string ComponentsName = "Comprehensive Components";
            internal static readonly string OxygenSensorHeaterName = "Oxygen Sensor Heater";
            internal static readonly string EgrName = "EGR/VVT System";
            internal static readonly string NmhcCatalystName = "NMHC Catalyst";
            internal static readonly string ExhaustGasSensorName = "Exhaust Gas Sensor";
            internal static readonly string PmFilterName = "PM Filter";
        }
    }
}
