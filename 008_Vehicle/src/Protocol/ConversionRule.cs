namespace Protocol
{
    /// <summary>
    /// How a stored sensor definition turns raw bytes into a value.
    /// </summary>
    public enum ConversionRule
    {
        Linear,
        Lookup
    }
}
