using System;

namespace Core
{
    /// <summary>
    /// Describes a PID of a plug-in.
    /// </summary>
    public class PidDescriptor2
    {
    }
}
