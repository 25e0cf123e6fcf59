using System;
using System.Collections.Generic;
using Dashboard;
using HostEvents;

namespace PidPlugins
{
    /// <summary>
    /// One loaded PID plugin as a source of PIDs: its name and the readings it offers.
    /// </summary>
    public class PidSource
    {
        private readonly PluginInfo plugin;

        internal PidSource(PluginInfo plugin)
        {
            this.plugin = plugin;
        }

        public string GetDisplayName()
        {
            return plugin.Plugin.Name;
        }

        /// <summary>
        /// The plugin's readings, in the order they were registered.
        /// </summary>
        public IList<DataMapping> GetPids()
        {
            List<DataMapping> pids = new List<DataMapping>();
            foreach (PidBinding binding in PluginRegistry.Bindings)
            {
                if (binding.Plugin == plugin)
                {
                    pids.Add(new PidSpecItem(binding));
                }
            }
            return pids;
        }
    }
}
