namespace Vehicle.Diagnostics
{
    /// <summary>
    /// Whether a test limit is a minimum or a maximum.
    /// </summary>
    public enum LimitKind
    {
        min,
        max
    }
}
