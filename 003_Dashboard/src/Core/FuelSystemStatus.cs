using System;

namespace Core
{
    /// <summary>
    /// Fuel system status.
    /// </summary>
    public enum FuelSystemStatus
    {
        OpenLoopPartialRichMixture,
        OpenLoopPartialLeanMixture,
        OpenLoopInsufficientEngineTemperture,
        ClosedLoop,
        ClosedLoopFault,
    }
}
