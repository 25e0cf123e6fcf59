using System.Drawing;

namespace WelmeBex
{
    /// <summary>
    /// This interface should be implemented by objects that display
    /// information.  It's primary purpose is so admin/user dialog can set
    /// the page title.  Icon is reserved in the event that plugin object need/support an icon.
    /// </summary>
    public interface IHasDisplayOptions
    {
        /// <summary>
        /// the title of the window.
        /// </summary>
        string TitleText { get; }

        /// <summary>
        /// reserved for future support.  set this method to return NULL if you're
        /// not using it.
        /// </summary>
        Icon Icon { get; }
    }
}
