using System;

namespace Core
{
    /// <summary>
    /// A PID.
    /// </summary>
    public class Pid
    {
    }
}
