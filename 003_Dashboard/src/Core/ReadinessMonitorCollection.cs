using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The readiness monitors of a monitor status, in the order the vehicle reports them.
    /// </summary>
    public class ReadinessMonitorCollection
    {
        private readonly List<ReadinessMonitor> monitors;

        public ReadinessMonitorCollection(IEnumerable<ReadinessMonitor> monitors)
        {
            this.monitors = new List<ReadinessMonitor>(monitors);
        }

        /// <summary>
        /// The monitors, in order.
        /// </summary>
        public ReadinessMonitor[] ToArray()
        {
            return monitors.ToArray();
        }
    }
}
