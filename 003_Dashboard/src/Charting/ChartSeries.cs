using System;

namespace Charting
{
    /// <summary>
    /// A chart series.
    /// </summary>
    public class ChartSeries
    {
    }
}
