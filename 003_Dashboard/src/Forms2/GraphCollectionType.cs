namespace Forms2
{
    /// <summary>
    /// How graphs are being collected: not at all, one time window, or continuously.
    /// </summary>
    public enum GraphCollectionType
    {
        Stopped,
        Single,
        Continuous
    }
}
