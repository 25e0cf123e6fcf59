using System;

namespace HostEvents
{
    /// <summary>
    /// A view that hosts plots.
    /// </summary>
    public interface IPlotHost
    {
    }
}
