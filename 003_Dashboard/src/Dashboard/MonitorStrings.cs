namespace Dashboard
{
    /// <summary>
    /// The names of the readiness monitors a rule set can require. Their resource table is not
    /// part of this build, so each reads as a placeholder made from its own name.
    /// </summary>
    internal static class MonitorStrings
    {
        internal static string SparkPlugText { get { return "SparkPlugText"; } }
        internal static string WarmUpText { get { return "WarmUpText"; } }
        internal static string DPFBankOneText { get { return "DPFBankOneText"; } }
        internal static string SecondaryAirSystemText { get { return "SecondaryAirSystemText"; } }
        internal static string DPFBankTwoText { get { return "DPFBankTwoText"; } }
        internal static string WaterInFuelText { get { return "WaterInFuelText"; } }
    }
}
