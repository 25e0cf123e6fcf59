using System;
using System.Windows.Forms;
using Dispatch;
using WelmeBex.Resources.General;

namespace Dashboard
{
  internal static class ErrorReporter
  {
    /// <summary>
    /// Walks up parents to the nearest Form. Returns null when no ancestor is a Form.
    /// </summary>
    internal static Form FindOwnerForm(Control form)
    {
      if (form is Form)
        return (Form) form;
      if (form.Parent != null)
        return ErrorReporter.FindOwnerForm(form.Parent);
      return (Form) null;
    }

    /// <summary>
    /// Logs the exception, then shows a message box on the UI thread. A null caption falls back to
    /// the default error caption.
    /// </summary>
    internal static void ShowError(Exception ex, string sError = null)
    {
      ErrorReporter.ErrorDialogState state = new ErrorReporter.ErrorDialogState();
      state.Error = ex;
      state.Caption = sError;
      MainForm.Host.Status.LogException(state.Error);
      if (state.Caption == null)
        state.Caption = Strings.ErrorCaption;
      // Marshalled to the main window's thread, so this can be called from worker threads.
      UiDispatcher.InvokeOnUi((Control) MainForm.MainWindow, new MethodInvoker(state.ShowMessageBox));
    }

    private sealed class ErrorDialogState
    {
      public Exception Error;
      public string Caption;

      public ErrorDialogState()
      {
      }

      internal void ShowMessageBox()
      {
        MessageBox.Show((IWin32Window) MainForm.MainWindow, this.Error.Message, this.Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
  }
}
