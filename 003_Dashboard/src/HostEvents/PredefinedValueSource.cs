using System;

using Core;

namespace HostEvents
{
    /// <summary>
    /// A value source bound to one of the predefined PIDs, listed beside the PIDs the vehicle
    /// supports.
    /// </summary>
    public class PredefinedValueSource : BoundValueSource
    {
        public PredefinedValueSource(PidCodepoint pid)
            : base(pid)
        {
        }

        public override DataMapping Clone()
        {
            return new PredefinedValueSource(GetPid());
        }
    }
}
