using System;
using System.Threading;
using System.Windows.Forms;

namespace Dispatch
{
    /// <summary>
    /// Runs work on the UI thread.
    /// </summary>
    public static class UiDispatcher
    {
        /// <summary>
        /// Queues the work on a pool thread, off the UI thread, so a caller on the UI thread is
        /// never held by adapter I/O.
        /// </summary>
        public static void InvokeOnUi(MethodInvoker method)
        {
            ThreadPool.QueueUserWorkItem(delegate { method(); });
        }

        /// <summary>
        /// Runs the work on the control's UI thread without waiting for it; called on that thread,
        /// or for a control without a window, it runs at once.
        /// </summary>
        public static void InvokeOnUi(Control control, MethodInvoker method)
        {
            if (control != null && control.InvokeRequired)
            {
                control.BeginInvoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// Runs the work on the control's UI thread and waits until it has run.
        /// </summary>
        public static void InvokeAndWait(Control control, MethodInvoker method)
        {
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// Posts the work to the control's UI thread and returns at once, even on that thread.
        /// </summary>
        public static void BeginInvokeOnUi(Control control, MethodInvoker method)
        {
            control.BeginInvoke(method);
        }
    }
}
