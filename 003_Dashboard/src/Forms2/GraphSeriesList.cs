using System;

namespace Forms2
{
    /// <summary>
    /// A list of graph series.
    /// </summary>
    public class GraphSeriesList
    {
    }
}
