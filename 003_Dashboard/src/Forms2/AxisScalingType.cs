namespace Forms2
{
    /// <summary>
    /// How a series' Y axis finds its limits: from the data, or from the limits the user set.
    /// </summary>
    public enum AxisScalingType
    {
        Auto,
        Manual
    }
}
