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
        /// Runs the work on the control's thread and waits for it. A control that is disposed, or
        /// has no window yet while called from another thread, skips the work.
        /// </summary>
        public static void InvokeOnUi(Control control, MethodInvoker method)
        {
            if (control == null || control.IsDisposed)
                return;
            if (!control.InvokeRequired)
            {
                method();
            }
            else if (control.IsHandleCreated)
            {
                control.Invoke(method);
            }
        }

        /// <summary>
        /// Queues the work on the control's thread without waiting for it; called on that thread
        /// without a window yet, it runs at once.
        /// </summary>
        public static void BeginInvokeOnUi(Control control, MethodInvoker method)
        {
            if (control == null || control.IsDisposed)
                return;
            if (control.IsHandleCreated)
                control.BeginInvoke(method);
            else if (!control.InvokeRequired)
                method();
        }
    }
}
