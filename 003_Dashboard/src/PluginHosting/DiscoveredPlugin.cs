using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace PluginHosting
{
    /// <summary>
    /// A plugin found in an assembly of the program's folder, with the instance made of it.
    /// </summary>
    public class DiscoveredPlugin
    {
        private WelmeBex.Plugin.IPlugin plugin;

        public DiscoveredPlugin(WelmeBex.Plugin.IPlugin plugin)
        {
            this.plugin = plugin;
        }

        public WelmeBex.Plugin.IPlugin Plugin
        {
            get { return plugin; }
        }

        /// <summary>
        /// Loads every assembly of the folder that matches the pattern and makes one instance of
        /// each public, non-abstract type that implements IPlugin. A missing folder gives an empty
        /// list; an assembly that fails to load is skipped.
        /// </summary>
        public static List<DiscoveredPlugin> Discover(string directory, string searchPattern)
        {
            List<DiscoveredPlugin> found = new List<DiscoveredPlugin>();
            if (!Directory.Exists(directory))
            {
                return found;
            }
            foreach (string file in Directory.GetFiles(directory, searchPattern))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (BadImageFormatException)
                {
                    continue;
                }
                catch (ReflectionTypeLoadException)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    if (type.IsPublic && !type.IsAbstract && typeof(WelmeBex.Plugin.IPlugin).IsAssignableFrom(type))
                    {
                        found.Add(new DiscoveredPlugin((WelmeBex.Plugin.IPlugin)Activator.CreateInstance(type)));
                    }
                }
            }
            return found;
        }
    }
}
