/*
 * Wraps a list of discovered plugins and returns the same list instance it was given, without
 * copying.
 */
using System.Collections.Generic;

namespace Dashboard
{
    internal class ResultCollection
    {
        private List<global::PluginHosting.DiscoveredPlugin> items;

        public ResultCollection(List<global::PluginHosting.DiscoveredPlugin> items)
        {
            this.items = items;
        }

        public List<global::PluginHosting.DiscoveredPlugin> Items
        {
            get { return this.items; }
        }
    }
}
