using System;

namespace Core
{
    /// <summary>
    /// A PID code.
    /// </summary>
    public class PidCodepoint
    {
    }
}
