namespace Protocol
{
    /// <summary>
    /// The unit a stored sensor definition shows its value in.
    /// </summary>
    public enum DisplayUnit
    {
        None,
        Metric,
        Imperial
    }
}
