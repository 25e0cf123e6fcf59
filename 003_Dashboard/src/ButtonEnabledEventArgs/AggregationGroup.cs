using System;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// An aggregation group.
    /// </summary>
    public class AggregationGroup
    {
    }
}
