using System;

namespace Core
{
    /// <summary>
    /// Describes a PID.
    /// </summary>
    public class PidDescriptor
    {
    }
}
