using System;

namespace HostEvents
{
    /// <summary>
    /// Accumulates a range.
    /// </summary>
    public class RangeAccumulator
    {
    }
}
