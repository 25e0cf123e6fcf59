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
        /// Runs the work on the control's UI thread: at once when already there (or when the
        /// control has no window yet), else queued without waiting. A disposed control skips it.
        /// </summary>
        public static void InvokeOnUi(Control control, MethodInvoker work)
        {
            if (control.IsDisposed)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                control.BeginInvoke(work);
            }
            else
            {
                work();
            }
        }

        /// <summary>
        /// Runs the work on the control's UI thread and returns when it has finished.
        /// </summary>
        public static void InvokeAndWait(Control control, MethodInvoker work)
        {
            if (control.IsDisposed)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                control.Invoke(work);
            }
            else
            {
                work();
            }
        }
    }
}
