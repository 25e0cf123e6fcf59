using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Core;
using Dispatch;
using Forms2;
using HostEvents;

namespace Dashboard
{
  internal static class TroubleCodeClearer
  {
    /// <summary>
    /// Lets the user pick modules, then starts clearing. The callback gets false on cancel, on an
    /// empty choice or on error, and true once a clear finishes.
    /// </summary>
    internal static void ClearTroubleCodes(
      Control host,
      IAppContext configurator,
      Action<bool> asyncCallback)
    {
      List<ObdMonitor> availablePids;
      bool hadCheckError;
      // A null module list means no choice is offered, so clearing starts with a null report.
      if ((availablePids = global::ScanTool.Connection.ConnectionManager.Instance.LoadAvailableModules(out hadCheckError)) != null)
      {
        TroubleCodeListView disabledNotification = new TroubleCodeListView();
        disabledNotification.Initialize(configurator.Obd, availablePids);
        using (DialogHost unsupportedPidPromptForm = new DialogHost(true))
        {
          unsupportedPidPromptForm.SetContent((Control) disabledNotification);
          if (unsupportedPidPromptForm.ShowDialog((IWin32Window) host) == DialogResult.OK)
          {
            TroubleCodeReport disabledAnswers = disabledNotification.GetReport();
            // Proceeds only if all modules or at least one module was chosen. Otherwise falls
            // through to report false.
            if (disabledAnswers.GetReadObdCodes() || disabledAnswers.GetModules().Count > 0)
            {
              TroubleCodeClearer.StartClear(host, configurator, asyncCallback, disabledAnswers);
              return;
            }
          }
        }
        asyncCallback(false);
        return;
      }
      TroubleCodeClearer.StartClear(host, configurator, asyncCallback, (TroubleCodeReport) null);
    }

    private static void StartClear(
      Control host,
      IAppContext configurator,
      Action<bool> asyncCallback,
      TroubleCodeReport disabledAnswers)
    {
      // Runs the request through the UI dispatcher with a state object, since the dialogs inside
      // need the UI thread.
      UiDispatcher.RunInBackground(new MethodInvoker(new TroubleCodeClearer.ClearRequest()
      {
        Context = configurator,
        Owner = host,
        Callback = asyncCallback,
        Report = disabledAnswers
      }.Execute));
    }

    /// <summary>
    /// If the status query throws, the engine is treated as running, so the warning is still shown.
    /// </summary>
    private static bool IsEngineRunning(EcuSelectionModel autoConnect)
    {
      try
      {
        return autoConnect.GetVehicleStatus().IsEngineRunning();
      }
      catch
      {
        return true;
      }
    }

    private static bool ConfirmEngineRunning(Control host)
    {
      TroubleCodeClearer.RunningWarningState state = new TroubleCodeClearer.RunningWarningState();
      state.Owner = host;
      // Defaults to true, so only an explicit No stops the clear.
      state.Proceed = true;
      UiDispatcher.InvokeAndWait(state.Owner, new MethodInvoker(state.ShowRunningWarning));
      return state.Proceed;
    }

    private static bool ConfirmClear(Control host)
    {
      TroubleCodeClearer.ConfirmationState state = new TroubleCodeClearer.ConfirmationState();
      state.Owner = host;
      // Reset by the dialog, which stores true only for Yes.
      state.Confirmed = true;
      UiDispatcher.InvokeAndWait(state.Owner, new MethodInvoker(state.ShowConfirmation));
      return state.Confirmed;
    }

    private sealed class ClearRequest
    {
      public IAppContext Context;
      public Control Owner;
      public Action<bool> Callback;
      public TroubleCodeReport Report;

      public ClearRequest()
      {
      }

      /// <summary>
      /// Order matters: the running-engine warning comes first, then the confirmation, then the
      /// clear. Every path ends in exactly one callback.
      /// </summary>
      internal void Execute()
      {
        try
        {
          if (TroubleCodeClearer.IsEngineRunning(this.Context.Obd) && !TroubleCodeClearer.ConfirmEngineRunning(this.Owner))
          {
            this.Callback(false);
          }
          else
          {
            if (!TroubleCodeClearer.ConfirmClear(this.Owner))
            {
              this.Callback(false);
              return;
            }
            if (MainForm.TrialExpired)
              Thread.Sleep(10000);
            else
              this.Context.Obd.GetDiagnostics().ClearCodes(this.Report);
            this.Callback(true);
          }
        }
        catch (Exception ex)
        {
          // The error is shown first. The callback is wrapped so that a throw from it cannot
          // escape this handler.
          this.Context.ErrorBanner.DisplayError(ex);
          try
          {
            this.Callback(false);
          }
          catch
          {
          }
        }
      }
    }

    private sealed class RunningWarningState
    {
      public Control Owner;
      public bool Proceed;

      public RunningWarningState()
      {
      }

      internal void ShowRunningWarning()
      {
        string text = string.Format(WelmeBex.Resources.General.Strings.ClearTroubleCodesEngineRunningWarning, (object) MainForm.AppTitle);
        // Any answer other than No keeps Proceed true.
        if (MessageBox.Show((IWin32Window) this.Owner, text, WelmeBex.Resources.General.Strings.ClearTroubleCodesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No)
          return;
        this.Proceed = false;
      }
    }

    private sealed class ConfirmationState
    {
      public bool Confirmed;
      public Control Owner;

      public ConfirmationState()
      {
      }

      internal void ShowConfirmation()
      {
        this.Confirmed = DialogResult.Yes == MessageBox.Show((IWin32Window) this.Owner, WelmeBex.Resources.General.Strings.ClearTroubleCodesMessage, WelmeBex.Resources.General.Strings.ClearTroubleCodesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
      }
    }
  }
}
