namespace HostEvents
{
    /// <summary>
    /// The state of a data session: a log being played back, or the live session.
    /// </summary>
    public enum PlaybackState
    {
        Stopped,
        Started,
        Paused
    }
}
