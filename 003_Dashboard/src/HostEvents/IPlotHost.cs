using System;
using System.Collections;

namespace HostEvents
{
    /// <summary>
    /// A view that hosts plots.
    /// </summary>
    public interface IPlotHost
    {
        /// <summary>
        /// The PIDs the view shows, which the monitor requests while it is registered; null for none.
        /// </summary>
        IEnumerable GetRequestedPids();
    }
}
