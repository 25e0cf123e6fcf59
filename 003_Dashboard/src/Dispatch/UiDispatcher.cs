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
        private static SynchronizationContext uiContext;

        /// <summary>
        /// Queues the work on the UI thread's message loop; it runs after the caller returns. The
        /// UI thread is the first thread that called here with a Windows Forms context; before
        /// there is one, the work runs at once.
        /// </summary>
        public static void InvokeOnUi(MethodInvoker method)
        {
            SynchronizationContext context = uiContext;
            if (context == null)
            {
                context = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
                if (context != null)
                    uiContext = context;
            }
            if (context == null)
            {
                method();
                return;
            }
            context.Post(delegate { method(); }, null);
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
