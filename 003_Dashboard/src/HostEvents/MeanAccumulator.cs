using System;

namespace HostEvents
{
    /// <summary>
    /// Accumulates a mean.
    /// </summary>
    public class MeanAccumulator
    {
    }
}
