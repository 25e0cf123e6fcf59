using System;

namespace Charting
{
    /// <summary>
    /// A collection of graphs.
    /// </summary>
    public class GraphCollection
    {
    }
}
