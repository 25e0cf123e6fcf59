using System;

namespace Core
{
    /// <summary>
    /// A PID that a layout uses.
    /// </summary>
    public class PID
    {
    }
}
