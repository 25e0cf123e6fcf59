namespace Vehicle.Diagnostics
{
    /// <summary>
    /// How a test value is read: as a whole number or as a number with a fraction.
    /// </summary>
    public enum ValueKind
    {
        Integer,
        Float
    }
}
