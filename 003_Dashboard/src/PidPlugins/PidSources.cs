using System;

namespace PidPlugins
{
    /// <summary>
    /// The PID plugins loaded, as sources of PIDs.
    /// </summary>
    public class PidSources
    {
        /// <summary>
        /// The first loaded plugin that is enabled and offers readings; null when none is (no
        /// plugin loaded, as without a valid licence).
        /// </summary>
        public PidSource GetActiveSource()
        {
            if (PluginRegistry.Plugins == null)
            {
                return null;
            }
            foreach (PluginInfo plugin in PluginRegistry.Plugins)
            {
                PidSource source = new PidSource(plugin);
                if (plugin.Plugin.IsEnabled && source.GetPids().Count > 0)
                {
                    return source;
                }
            }
            return null;
        }
    }
}
