using System;
using System.Windows.Forms;

namespace Dispatch
{
    /// <summary>
    /// Runs work on the UI thread.
    /// </summary>
    public static class UiDispatcher
    {
        /// <summary>
        /// Runs the method on the thread that owns the control, waiting for it; runs it at once
        /// where the caller is already on that thread or the control has no handle yet.
        /// </summary>
        public static void InvokeOnUi(Control control, MethodInvoker method)
        {
            if (control != null && control.IsHandleCreated && control.InvokeRequired)
            {
                if (!control.IsDisposed)
                    control.Invoke(method);
                return;
            }
            method();
        }

        /// <summary>
        /// Runs the method on the UI thread of the application's first open form.
        /// </summary>
        public static void InvokeOnUi(MethodInvoker method)
        {
            Control owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            InvokeOnUi(owner, method);
        }
    }
}
