using System;
using System.Threading;
using System.Windows.Forms;

namespace Dispatch
{
    /// <summary>
    /// Runs work off the UI thread and hands work back to it.
    /// </summary>
    public static class UiDispatcher
    {
        /// <summary>
        /// Runs the work on a worker thread, so the caller returns at once; the work hands its
        /// screen updates back to the UI thread through InvokeOnUi with a control.
        /// </summary>
        public static void RunInBackground(MethodInvoker method)
        {
            ThreadPool.QueueUserWorkItem(delegate { method(); });
        }

        /// <summary>
        /// Runs the work on the control's UI thread: at once when already there (or when the
        /// control has no window yet), else queued without waiting. A disposed control skips it.
        /// </summary>
        public static void InvokeOnUi(Control control, MethodInvoker work)
        {
            if (control == null || control.IsDisposed)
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
            if (control == null || control.IsDisposed)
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
