using System;

namespace Dashboard
{
    /// <summary>
    /// An editor panel: a panel that edits a PID.
    /// </summary>
    public interface IEditorPanel
    {
        /// <summary>
        /// The PID built from the values entered in the panel.
        /// </summary>
        Core.BrowseItem CurrentPid { get; }
    }
}
