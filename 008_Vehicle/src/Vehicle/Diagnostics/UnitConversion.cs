/*
 * Pairs a double-to-double conversion delegate with a list of measurement kinds. MeasurementUnit
 * values are implicit, counting up from None at 0. Some members carry a description attribute:
 * most of those cite a StringsKeys entry by number, three give literal text, and the rest have
 * none.
 */
namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Any method taking and returning a double fits, whatever units it converts; this file ties no
    /// instance to a MeasurementUnit member.
    /// </summary>
    public delegate double UnitConversion(double value);

    public enum MeasurementUnit
    {
        /// <summary>
        /// None is 0, the enum default, so an unset field reads as None.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)274)]
        None,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)839)]
        Other,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)91)]
        Speed,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)191)]
        Distance,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)315)]
        Acceleration,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)844)]
        Temperature,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)840)]
        Pressure,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)845)]
        VaporPressure,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)837)]
        FluidPressure,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)836)]
        Boost,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)838)]
        FluidVolume,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)446)]
        FuelEconomy,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)197)]
        FuelRate,
        /// <summary>
        /// Airflow is 13 and ends the opening run of described members; TimingAngle, at 14, is the
        /// first with no description attribute.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)835)]
        Airflow,
        /// <summary>
        /// Every value follows from position, so inserting a member here would raise each later
        /// value by one, e.g. Percentage would move from 15 to 16, changing what any stored int
        /// means.
        /// </summary>
        TimingAngle,
        Percentage,
        RPM,
        Ratio,
        Quantity,
        Volts,
        Microamps,
        Milliamps,
        Amps,
        MilliampsPerSecond,
        Seconds,
        Minutes,
        RotationRate,
        Angle,
        Resistance,
        SmallResistance,
        ElectricCharge,
        SmallSpeed,
        Frequency,
        Mass,
        SmallMass,
        /// <summary>
        /// From here on, described and undescribed members interleave, so a member's position says
        /// nothing about whether it has a description.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)904)]
        ElectricPower,
        Torque,
        SmallVolume,
        SmallDistance,
        MicroDistance,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)905)]
        RevsPerDistance,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)323)]
        Power,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)889)]
        Force,
        Illuminance,
        PartsPerMillion,
        Days,
        Hours,
        Milliseconds,
        Microseconds,
        Millivolts,
        Altitude,
        MagneticField,
        MassPerRev,
        VolumePerStroke,
        LargePressure,
        LargePressureRate,
        FrequencykHz,
        EnergykWh,
        EnergykJ,
        VolumetricFlowRate,
        SmallFluidVolume,
        NormalAirflow,
        Irradiance,
        AmpSeconds,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)1054)]
        ShortDistance,
        Years,
        Decibels,
        DecibelHertz,
        Pixels,
        RevsPerSecondSquared,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)1106)]
        SpeedPerRPM,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)1105)]
        InverseShortDistance,
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys)1104)]
        EnergyEconomyDistancePerkWh,
        MagneticFluxMicroWebers,
        MassPerCp,
        MassPerStroke,
        PositiveKineticEnergy,
        AngularAcceleration,
        SmallPressureRate,
        Months,
        /// <summary>
        /// TemperatureRate, RPMPerSpeed and CO2Rate use System.ComponentModel.Description with
        /// literal text instead of a StringsKeys number, so reading their text means reading that
        /// attribute type.
        /// </summary>
        [System.ComponentModel.Description("Temperature Rate")]
        TemperatureRate,
        VoltsPerSecond,
        CapacitancepF,
        CapacitanceuF,
        RPMRate,
        [System.ComponentModel.Description("RPM/Speed")]
        RPMPerSpeed,
        Density,
        [System.ComponentModel.Description("CO2 Rate")]
        CO2Rate,
    }
}
