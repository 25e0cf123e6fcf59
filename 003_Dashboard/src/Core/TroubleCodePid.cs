using System;

using Vehicle.Diagnostics;

namespace Core
{
    /// <summary>
    /// The trouble code that stored a freeze frame, as the value of PID $02 among the frame's
    /// parameters: its text is the code.
    /// </summary>
    public class TroubleCodePid : PidResponse
    {
        /// <summary>
        /// The code read at the time given; the code is text, whatever kind of value is asked for.
        /// </summary>
        public TroubleCodePid(ValueKind kind, DateTime timestamp, TroubleCode code)
            : base(PidCatalog.Instance.FreezeFrameCode, code.GetCode())
        {
        }
    }
}
