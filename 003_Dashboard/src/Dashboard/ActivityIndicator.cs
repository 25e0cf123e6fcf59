using System;
using System.Threading;
using System.Windows.Forms;
using Dispatch;

namespace Dashboard
{
    /// <summary>
    /// Shows that the program is busy with work in the background: the window shows the wait
    /// cursor from the first Begin until the last matching End.
    /// </summary>
    public class ActivityIndicator
    {
        private readonly Control window;
        private int count;

        public ActivityIndicator(Control window)
        {
            this.window = window;
        }

        public void Begin()
        {
            if (Interlocked.Increment(ref count) == 1)
            {
                Show();
            }
        }

        public void End()
        {
            if (Interlocked.Decrement(ref count) == 0)
            {
                Show();
            }
        }

        private void Show()
        {
            if (window != null && !window.IsDisposed)
            {
                UiDispatcher.InvokeOnUi(window, new MethodInvoker(() => window.UseWaitCursor = Volatile.Read(ref count) > 0));
            }
        }
    }
}
