using System;

namespace Dashboard
{
    /// <summary>
    /// An editor panel.
    /// </summary>
    public interface IEditorPanel
    {
    }
}
