using System;

namespace Navigation
{
    /// <summary>
    /// The main window as the vehicle manager and its dialogs receive it: the window that wraps
    /// their answers (the vehicle information dialog is shown over it).
    /// </summary>
    public interface ResponseWrapperFactory
    {
    }
}
