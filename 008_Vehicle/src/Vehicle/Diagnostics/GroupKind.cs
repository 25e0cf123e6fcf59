namespace Vehicle.Diagnostics
{
    /// <summary>
    /// What a group of data items was read for.
    /// </summary>
    public enum GroupKind
    {
        Unknown,
        Cleared
    }
}
