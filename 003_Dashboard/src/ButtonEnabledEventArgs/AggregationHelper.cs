using System;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// Aggregation helpers.
    /// </summary>
    public static class AggregationHelper
    {
    }
}
