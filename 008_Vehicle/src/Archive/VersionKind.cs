namespace Archive
{
    /// <summary>
    /// The archive format version an error header names. Unknown when the header gives none.
    /// </summary>
    public enum VersionKind : byte
    {
        Unknown = 0,
        Version1 = 1,
        Version2 = 2
    }
}
