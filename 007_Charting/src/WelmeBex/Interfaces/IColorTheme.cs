using System;
using System.Windows.Forms;

namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Lets plugins follow the host's colour theme and hear when it changes.
    /// </summary>
    public interface IColorTheme
    {
        /// <summary>
        /// Notify clients when color theme changes
        /// </summary>
        event EventHandler<EventArgs> ColorThemeChanged;


        /// <summary>
        /// Sets the color theme for a specific control
        /// </summary>
        /// <param name="control"></param>
        void SetControlColorTheme(Control control);

        /// <summary>
        /// Applies the theme to the control and, going by its name, to its children.
        /// </summary>
        void RecurseControlColorTheme(Control control);
    }
}
