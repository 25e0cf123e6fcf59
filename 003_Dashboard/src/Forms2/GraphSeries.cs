using System;

namespace Forms2
{
    /// <summary>
    /// A graph series.
    /// </summary>
    public class GraphSeries
    {
    }
}
