using System;

namespace Core
{
    /// <summary>
    /// A value read for a PID outside the OBD core, such as a plug-in's reading.
    /// </summary>
    public interface IPidSample
    {
        /// <summary>
        /// The PID the value was read for.
        /// </summary>
        PidCodepoint GetPid();
    }
}
