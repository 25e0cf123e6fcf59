using System;

namespace Forms2
{
    /// <summary>
    /// Sampling intervals.
    /// </summary>
    public enum SamplingIntervals
    {
    }
}
