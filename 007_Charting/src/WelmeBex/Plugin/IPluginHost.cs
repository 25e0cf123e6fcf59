using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.Plugin
{
    /// <summary>
    /// Interface to plugin host.
    /// </summary>
    public interface IPluginHost
    {
        /// <summary>
        /// Gives plugins access to the host services: errors, theme, windows, vehicles and
        /// preferences.
        /// </summary>
        IPluginContext Context { get; }


        /// <summary>
        /// Adds a page to the Dashboard
        /// </summary>
        void AddPage(IPlugin plugin, string name, Image image, Control control);

        /// <summary>
        /// Notifies registerd plugins when program is closing
        /// </summary>
        event EventHandler ApplicationClosing;
    }
}
