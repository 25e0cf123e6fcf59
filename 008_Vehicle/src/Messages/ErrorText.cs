namespace Messages
{
    /// <summary>
    /// Messages of the protocol errors.
    /// </summary>
    internal static class ErrorText
    {
        internal static readonly string endlessLoop = "The adapter kept answering without end.";
        internal static readonly string tvvMissing = "The session file is missing.";
    }
}
