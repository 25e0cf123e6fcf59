using System;

namespace Core
{
    /// <summary>
    /// A PID item.
    /// </summary>
    public class PidItem
    {
    }
}
