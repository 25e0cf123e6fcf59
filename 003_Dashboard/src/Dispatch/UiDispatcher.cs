using System;
using System.Windows.Forms;
using WelmeBex.Utilities.MainThreadDispatching;

namespace Dispatch
{
    /// <summary>
    /// Runs work on the UI thread.
    /// </summary>
    public static class UiDispatcher
    {
        /// <summary>
        /// Runs the work on the thread that owns the control; nothing runs once the control is
        /// disposed.
        /// </summary>
        public static void InvokeOnUi(Control control, MethodInvoker work)
        {
            control.ThreadSafeInvoke(work);
        }

        /// <summary>
        /// Posts the work to the UI thread of the main window, so the caller returns before it runs.
        /// Without an open window the work runs at once.
        /// </summary>
        public static void InvokeOnUi(MethodInvoker work)
        {
            Form mainForm = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;

            if (mainForm != null && mainForm.IsHandleCreated && !mainForm.IsDisposed)
                mainForm.BeginInvoke(work);
            else
                work();
        }

        /// <summary>
        /// Runs the work on the thread that owns the control and returns when it is done.
        /// </summary>
        public static void InvokeAndWait(Control control, MethodInvoker work)
        {
            if (control.InvokeRequired)
                control.Invoke(work);
            else
                work();
        }
    }
}
