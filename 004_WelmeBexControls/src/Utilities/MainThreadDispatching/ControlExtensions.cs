using System.Windows.Forms;

namespace WelmeBex.Utilities.MainThreadDispatching
{
    /// <summary>
    /// Runs work on the thread that owns a control.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Marshals the call to the control's UI thread when needed; does nothing once the control
        /// is disposed.
        /// </summary>
        public static void ThreadSafeInvoke(this Control control, MethodInvoker del)
        {
            if (control.IsDisposed || control.Disposing)
                return;

            if (control.InvokeRequired)
                control.Invoke(del);
            else
                del();
        }
    }
}
