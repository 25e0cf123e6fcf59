using System;

namespace Core
{
    /// <summary>
    /// The time that collected values are stamped with.
    /// </summary>
    public static class Clock
    {
        public static DateTime Now()
        {
            return DateTime.Now;
        }
    }
}
