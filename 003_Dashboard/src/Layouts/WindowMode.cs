using System;

namespace Layouts
{
    /// <summary>
    /// The window modes of the main window.
    /// </summary>
    public enum WindowMode
    {
        Compact,
        Normal,
        ListView,
        StatusBar,
    }
}
