using System;
using Vehicle.Diagnostics;
using WelmeBex.Resources;

namespace n
{
    /// <summary>
    /// The result of checking the detected vehicle: the OBD standard its ECU says it was built
    /// to (PID 1C), shown by the standard's description.
    /// </summary>
    public class VerificationResult
    {
        public VerificationResult(ObdStandard standard)
        {
            Standard = standard;
        }

        public ObdStandard Standard { get; private set; }

        public override string ToString()
        {
            return ResourceUtilities.GetDescription(Standard);
        }
    }
}
