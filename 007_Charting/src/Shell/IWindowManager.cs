using System.Windows.Forms;
using Shell;

namespace Shell
{
    /// <summary>
    /// Window mode flags
    /// </summary>
    public enum WindowMode
    {
        /// <summary>
        /// Members take the default values 0, 1 and 2, not separate bit flags.
        /// </summary>
        None,
        ListViewPanel,
        StatusBar
    }
}

namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Interface to manage controls on the main window.
    /// </summary>
    public interface IWindowManager
    {
        /// <summary>
        /// Toggles the specified window mode
        /// </summary>
        /// <param name="windowMode"></param>
        void ToggleWindowMode(WindowMode windowMode);

        /// <summary>
        /// Sets a window mode to the specified state.
        /// </summary>
        /// <param name="windowMode"></param>
        /// <param name="isOn"></param>
        void SetWindowMode(WindowMode windowMode, bool isOn);
        /// <summary>
        /// Moves to the next dashboard when true and to the previous one when false.
        /// </summary>
        void ChangeDashboard(bool goForward);

        /// <summary>
        /// The main window, for use as the owner of dialogs.
        /// </summary>
        Form TopLevelForm { get; }
    }
}
