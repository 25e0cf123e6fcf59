using System;

namespace Core
{
    /// <summary>
    /// Fuel system status.
    /// </summary>
    public enum __n5ea6d85d0fbe5fe428c0ac09
    {
        OpenLoopPartialRichMixture,
        OpenLoopPartialLeanMixture,
        OpenLoopInsufficientEngineTemperture,
        ClosedLoop,
        ClosedLoopFault,
    }
}
