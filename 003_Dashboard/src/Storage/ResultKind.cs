namespace Storage
{
    /// <summary>
    /// What a stored result holds.
    /// </summary>
    public enum ResultKind
    {
        Graph
    }
}
