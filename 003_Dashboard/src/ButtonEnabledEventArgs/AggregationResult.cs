using System;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// An aggregation result.
    /// </summary>
    public class AggregationResult
    {
    }
}
