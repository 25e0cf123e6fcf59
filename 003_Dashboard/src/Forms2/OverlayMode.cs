using System;

namespace Forms2
{
    /// <summary>
    /// How a dialog is shown.
    /// </summary>
    public enum OverlayMode
    {
        Topmost,
        CenterParent,
        Modal,
        Close,
        OkCancel,
        Resizable,
        Dialog,
        Progress,
    }
}
