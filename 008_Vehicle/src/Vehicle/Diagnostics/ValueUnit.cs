namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The unit system a value is shown in. Default takes the parameter's own unit.
    /// </summary>
    public enum ValueUnit
    {
        Default,
        Metric,
        Imperial
    }
}
