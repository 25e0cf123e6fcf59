using System.Drawing;
using System.Windows.Forms;

namespace WelmeBex.PIDPlugin
{
    /// <summary>
    /// Contract every add-on implements. The host calls Initialize before Start and Stop, and
    /// UnInitialize last.
    /// </summary>
    public interface IPIDPlugin
    {
        /// <summary>
        /// Gets or sets a value indicating whether is enabled.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this plugin is enabled; otherwise, <c>false</c>.
        /// </value>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Gets a value indicating whether this plugin has settings.
        /// </summary>
        /// <value>
        /// <c>true</c> if this plugin has settings; otherwise, <c>false</c>.
        /// </value>
        bool HasSettings { get; }
        /// <summary>
        /// Gets the name of this plugin.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; }
        /// <summary>
        /// Gets the image to display next to a custom gauge control.
        /// </summary>
        /// <value>The image.</value>
        Image Image { get; }

        /// <summary>
        /// Returns the current reading for the specified parameterId.
        /// </summary>
        /// <param name="pidInformation">PID information</param>
        /// <returns>Current pid value</returns>
        PIDData GetPIDData(PIDInformation pidInformation);

        /// <summary>
        /// Returns an array of all supported data values.
        /// </summary>
        /// <returns>An array of all supported params</returns>
        PIDInformation[] GetPIDInformation();

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        void Initialize(IPIDPluginContext pidPluginContext);

        /// <summary>
        /// Uninitializes this instance.
        /// </summary>
        void UnInitialize();

        /// <summary>
        /// Starts this instance.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops this instance.
        /// </summary>
        void Stop();

        /// <summary>
        /// Displays the settings dialog.
        /// </summary>
        /// <param name="windowOwner">The window owner.</param>
        void DisplaySettingsDialog(IWin32Window windowOwner);
    }
}
