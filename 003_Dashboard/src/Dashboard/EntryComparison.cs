namespace Dashboard
{
    /// <summary>
    /// Orders two entries of the PID priority list: negative when x comes first, zero when they
    /// tie, positive when y comes first.
    /// </summary>
    internal delegate int EntryComparison(PidRateEntry x, PidRateEntry y);
}
