using System;

namespace Charting
{
    /// <summary>
    /// Plot options.
    /// </summary>
    public class PlotOptions
    {
    }
}
