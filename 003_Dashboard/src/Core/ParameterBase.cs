using System;

namespace Core
{
    /// <summary>
    /// A parameter value of a freeze frame or of a monitor status: the PID it is a value of, and
    /// its text.
    /// </summary>
    public abstract class ParameterBase
    {
        /// <summary>
        /// The PID the value belongs to.
        /// </summary>
        public abstract PidCodepoint DescriptionInfo { get; }
    }
}
