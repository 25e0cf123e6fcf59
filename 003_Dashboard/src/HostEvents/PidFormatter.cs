using System;

using Core;

namespace HostEvents
{
    /// <summary>
    /// Writes a PID into a formula, as formulas refer to it.
    /// </summary>
    public class PidFormatter
    {
        private readonly PidCodepoint pid;

        private PidFormatter(PidCodepoint pid)
        {
            this.pid = pid;
        }

        public static PidFormatter Create(PidCodepoint pid)
        {
            return new PidFormatter(pid);
        }

        /// <summary>
        /// The formula that gives the PID's value: its key in square brackets.
        /// </summary>
        public string ToExpression()
        {
            return "[" + pid.GetIdentifier() + "]";
        }
    }
}
