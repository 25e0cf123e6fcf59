using System;

namespace Core
{
    /// <summary>
    /// The definition of a PID.
    /// </summary>
    public class PidDefinition
    {
    }
}
