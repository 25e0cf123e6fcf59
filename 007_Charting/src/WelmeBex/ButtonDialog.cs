using System;
using System.Windows.Forms;
using Dialogs;

namespace WelmeBex
{
    /// <summary>
    /// define the interface for observers.
    /// </summary>
    public interface IEnablesButton
    {
        /// <summary>
        /// Observers read this to decide whether their button is enabled.
        /// </summary>
        bool ButtonEnabled { get; }
        /// <summary>
        /// Raised whenever the button's enabled state changes.
        /// </summary>
        event EventHandler<FlagEventArgs> SetButtonState;
    }
}

namespace Dialogs
{
    /// <summary>
    /// define what buttons should be displayed.
    /// </summary>
    public enum ButtonChoice
    {
        /// <summary>
        /// None is 0, so it is the default when no choice is given.
        /// </summary>
        None = 0,
        OK,
        Cancel,
        /// <summary>
        /// Shows the OK and Cancel buttons together.
        /// </summary>
        OKCancel,
        /// <summary>
        /// Shows the OK and Cancel buttons, for a dialog that is always shown modal.
        /// </summary>
        AlwaysModal,
    }
}

namespace Events
{
    /// <summary>
    /// The delegate for the event args
    /// </summary>
    /// <param name="keys"></param>
    public delegate void KeyPressHandler(Keys keys);

}
