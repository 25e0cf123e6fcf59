/*
 * Extension methods that run a delegate on the thread owning a control: directly when already
 * there, otherwise through Invoke, which waits, or BeginInvoke, which does not. The callback
 * overload marshals from a thread-pool thread, calling Localization.SetCulture before the action,
 * so the caller never blocks.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;
using WelmeBex.Resources;

namespace Events
{
	public static class UiThreadHelper
	{
		#region Windows UI Thread Invocation Helpers

		public static void InvokeIfRequired(this Control control, MethodInvoker action)
		{
			if (control.InvokeRequired)
			{
				control.Invoke(action);
			}
			else // Already On UI Thread
			{
				action();
			}
		}

		public static void BeginInvokeIfRequired(this Control control, MethodInvoker action)
		{
			if (control.InvokeRequired)
			{
				control.BeginInvoke(action);
			}
			else // Already On UI Thread
			{
				action();
			}
		}

		public static void InvokeIfRequired(this Control control, MethodInvoker action, AsyncCallback processInvokeResult)
		{
			MethodInvoker work = delegate
			{
				Localization.SetCulture();
				action();
			};

			MethodInvoker marshal = delegate { control.InvokeIfRequired(work); };

			// Act on the invocation once it is complete.
			marshal.BeginInvoke(delegate(IAsyncResult asyncResult)
			{
				// EndInvoke rethrows any exception from the marshalled work, in which case the
				// callback is skipped.
				marshal.EndInvoke(asyncResult);
				if (processInvokeResult != null)
				{
					processInvokeResult(asyncResult);
				}
			}, null);
		}

		#endregion // Invocation Helpers
	}
}
