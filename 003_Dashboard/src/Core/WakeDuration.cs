using System;

namespace Core
{
    /// <summary>
    /// How long the scan tool stays awake after a sleep trigger wakes it.
    /// </summary>
    public enum WakeDuration
    {
        FiveMinutes,
        TwentyMinutes
    }
}
