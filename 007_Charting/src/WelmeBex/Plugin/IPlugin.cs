using System.Drawing;
using System.Windows.Forms;

namespace WelmeBex.Plugin
{
    /// <summary>
    /// Interface for a plugin
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Each plugin's entry point
        /// </summary>
        /// <param name="pluginHost"></param>
        bool Initialize(IPluginHost pluginHost);

        /// <summary>
        /// The plugin's name
        /// This is the name that gets displayed on the menu item.
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// Control that is referenced for preferences.
        /// </summary>
        Control PreferenceEditor { get; }

        /// <summary>
        /// image displayed in the menus
        /// </summary>
        Image Image32x32 { get; }

        /// <summary>
        /// Enables or disables the plugin.
        /// </summary>
        bool IsEnabled { get; set; }
    }
}
