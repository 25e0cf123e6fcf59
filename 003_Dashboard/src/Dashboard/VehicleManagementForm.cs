/*
 * Drives the vehicle manager from the UI: it opens vehicle information dialogs, asks before each
 * enhanced PID scan, and runs the scan on a background thread behind a modal, cancellable progress
 * dialog. When the scan ends, its thread marshals back to the owner control to close the dialog
 * and run any callback. Vehicle information events lead to the scanned vehicle being saved and
 * then shown, with a picker first when more than one attempt failed; active-vehicle and
 * engine-running events become a scan prompt or a warning on the UI thread.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Threading;
using WelmeBex.Interfaces;
using WelmeBex.Resources.General;
using Core;
using Dispatch;
using Forms2;
using HostEvents;
using Navigation;
using Storage;
using Vehicles;
using VehicleViews;

namespace Dashboard
{
    public class VehicleManagementForm : VehicleManagementBase, IVehicleManagement
    {
        /// <summary>
        /// The owner is the parent of every dialog and is cast to Control for marshaling, so it
        /// must be a control.
        /// </summary>
        private readonly IWin32Window owner;
        private readonly IErrorBanner errorDisplay;
        private readonly string securitySalt;

        public VehicleManagementForm(IWin32Window owner, EcuSelectionModel gateway, IPidMonitor dependencies, Recording.RecordStore records, Routing.NavigationService navigation, IErrorBanner errorDisplay, string securitySalt, ResponseWrapperFactory responseWrapperFactory)
            : base(gateway, dependencies, records, navigation, responseWrapperFactory)
        {
            this.owner = owner;
            this.errorDisplay = errorDisplay;
            this.securitySalt = securitySalt;
        }

        public void DisplayVehicleManager(VehicleInformation vehicle)
        {
            // Only a vehicle with partial contents in the store opens its own dialog; null or
            // anything else opens the full manager.
            if (vehicle != null && VehicleStore.ContainsPartialContents(vehicle))
            {
                VehicleInfoDialog.Display(owner, errorDisplay, vehicle, Dependencies, WrapperFactory, new Action<Action>(ScanWithCallback));
            }
            else
            {
                DisplayVehicleManager();
            }
        }

        public void DisplayVehicleManager()
        {
            using (var host = new DialogHost(OverlayMode.Dialog))
            {
                var form = new VehicleInfoDialog();
                form.Initialize(errorDisplay, securitySalt, GetActiveVehicle(), Dependencies, WrapperFactory, this, new Action<Action>(ScanWithCallback));
                // Changes made inside the dialog are applied at once while no connection is open.
                form.ActiveVehicleChanged += new EventHandler<VehicleChangedEventArgs>(OnActiveVehicleChanged);

                host.SetContent(form);
                // After OK, a connected session shows the active vehicle; without a connection the
                // dialog's vehicle is handled as if it had been retrieved.
                if (host.ShowDialog(this.owner) == DialogResult.OK)
                {
                    if (Dependencies.GetPidQuery().IsConnected())
                    {
                        ShowActiveVehicle();
                    }
                    else
                    {
                        HandleVehicleInformationRetrieved(form.GetVehicle(), false);
                    }
                }
            }
        }

        private void OnActiveVehicleChanged(object sender, VehicleChangedEventArgs e)
        {
            try
            {
                if (!Dependencies.GetPidQuery().IsConnected())
                {
                    HandleVehicleInformationRetrieved(e.GetVehicle(), false);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        internal void ConfirmAndScan(bool isActiveVehicle, System.Action callback = null)
        {
            // Nothing runs, and the callback is not called, unless the user answers Yes.
            if (MessageBox.Show(this.owner, String.Format(Strings.EnhancedPidScanWarningFormatString, MainForm.AppTitle), Strings.WarningCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                RunScan(isActiveVehicle, callback);
            }
        }

        private void RunScan(bool isActiveVehicle, Action callback = null)
        {
            // The context carries what the UI thread needs to close the progress dialog and run
            // the callback once the scan ends.
            CloseAction ctx = new CloseAction();
            ctx.IsActiveVehicle = isActiveVehicle;
            ctx.UI = this;
            ctx.Callback = callback;
            ctx.DisplayForm = new DialogHost(OverlayMode.Progress);
            try
            {
                ScanRunner scanContext = new ScanRunner();
                scanContext.Context = ctx;
                scanContext.ProgressView = new Contacts.ProgressPanel();
                scanContext.Context.DisplayForm.SetContent(scanContext.ProgressView);
                scanContext.TokenSource = new CancellationTokenSource();
                // The scan is started before ShowDialog blocks; the dialog returns when the scan's
                // close step closes it or the user cancels.
                UiDispatcher.RunInBackground(new MethodInvoker(scanContext.ScanInBackground));
                if (scanContext.Context.DisplayForm.ShowDialog(this.owner) == DialogResult.Cancel)
                {
                    // Cancelling only signals the token passed to the scan; the background thread
                    // still posts the close step when it finishes.
                    scanContext.TokenSource.Cancel();
                }
            }
            finally
            {
                // The progress dialog is disposed even when starting the scan throws.
                if (ctx.DisplayForm != null)
                {
                    ctx.DisplayForm.Dispose();
                }
            }
        }

        private void ScanWithCallback(Action callback)
        {
            try
            {
                ConfirmAndScan(true, callback);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnVehicleRetrieved(VehicleInformation vehicle, List<FailedAttempt> failedAttempts)
        {
            // The scan's thread saves the result and waits while the UI thread shows it, so the
            // scan's callback runs once the user has given the details.
            new VehicleSelectionTask { Vehicle = vehicle, UI = this, FailedAttempts = failedAttempts }.ExecuteSelection();
        }

        protected override void HandleError(Exception e)
        {
            errorDisplay.DisplayError(e);
        }

        protected override void HandleVehicleInformationChanged(VehicleEventArgs e)
        {
            try
            {
                // The retrieved vehicle is handled before the base handler; if that throws, the
                // base handler is skipped and the error goes to the banner.
                OnVehicleRetrieved(((VehicleChangedEventArgs)e).GetVehicle(), e.GetFailedAttempts());
                base.HandleVehicleInformationChanged(e);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        protected override void HandleActiveVehicleChanged(EventArgs e)
        {
            try
            {
                // Active-vehicle changes prompt for a new-vehicle scan only when auto scan is on,
                // and the prompt runs on the UI thread.
                if (Dependencies.GetSettings().IsAutoScanEnabled())
                {
                    UiDispatcher.InvokeOnUi((Control)owner, new MethodInvoker(ScanChangedVehicle));
                }
            }
            catch (Exception ex)
            {
                this.HandleError(ex);
            }
        }

        protected override void HandleEngineRunning(EventArgs e)
        {
            // The warning is shown through the owner control on the UI thread.
            UiDispatcher.InvokeOnUi((Control)owner, new MethodInvoker(ShowEngineRunningWarning));
        }

        VehicleInformation IVehicleManagement.ActiveVehicle
        {
            get { return GetActiveVehicle(); }
        }

        private void ScanChangedVehicle()
        {
            try
            {
                // False selects the new-vehicle scan with no callback.
                ConfirmAndScan(false, null);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void ShowEngineRunningWarning()
        {
            try
            {
                MessageBox.Show(this.owner, String.Format(Strings.UnableToReadVinDueToEngineRunningWarningFormatString, MainForm.AppTitle), Strings.WarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                this.HandleError(ex);
            }
        }

        private void ShowScanFailed()
        {
            MessageBox.Show(this.owner, Strings.InvalidVinCaption, Strings.ScanFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private sealed class CloseAction
        {
            public bool IsActiveVehicle;
            public VehicleManagementForm UI;
            public Action Callback;
            public DialogHost DisplayForm;
            public MethodInvoker CloseInvoker;

            public CloseAction() { }

            /// <summary>
            /// Closing and the callback sit in separate try blocks, so a failed close still runs
            /// the callback; errors from either are discarded.
            /// </summary>
            internal void CloseAndInvoke()
            {
                try
                {
                    DisplayForm.Close();
                }
                catch
                {
                } // DO NOTHING

                try
                {
                    if (Callback != null)
                    {
                        Callback();
                    }
                }
                catch
                {
                } // DO NOTHING
            }
        }

        private sealed class ScanRunner
        {
            public CloseAction Context;
            public Contacts.ProgressPanel ProgressView;
            public CancellationTokenSource TokenSource;

            public ScanRunner() { }

            internal void ScanInBackground()
            {
                try
                {
                    if (Context.IsActiveVehicle)
                    {
                        // The true flag chosen in ConfirmAndScan picks the active-vehicle scan;
                        // either scan reports progress to the panel and gets the cancellation
                        // token.
                        Context.UI.ScanActiveVehicle(new Action<ScanProgress>(ProgressView.ReportProgress), TokenSource.Token);
                    }
                    else
                    {
                        Context.UI.ScanNewVehicle(new Action<ScanProgress>(ProgressView.ReportProgress), TokenSource.Token);
                    }
                }
                catch (Exception ex)
                {
                    // Scan errors are reported from the background thread, and the finally step
                    // still closes the dialog.
                    Context.UI.HandleError(ex);
                }
                finally
                {
                    // The close step is created once and cached on the context before being run on
                    // the UI thread.
                    UiDispatcher.InvokeOnUi((Control)Context.UI.owner, Context.CloseInvoker ?? (Context.CloseInvoker = new MethodInvoker(Context.CloseAndInvoke)));
                }
            }
        }

        private sealed class VehicleSelectionTask
        {
            public VehicleInformation Vehicle;
            public VehicleManagementForm UI;
            public List<FailedAttempt> FailedAttempts;
            public MethodInvoker ShowResult;
            public Action<VehicleInformation> SelectVehicle;

            public VehicleSelectionTask() { }

            internal void ExecuteSelection()
            {
                try
                {
                    // A vehicle read with neither a VIN nor a name can't be stored: the scan failed.
                    if (string.IsNullOrEmpty(Vehicle.FolderName))
                    {
                        // The failure message is shown on the UI thread, and this thread waits for
                        // it.
                        UiDispatcher.InvokeAndWait((Control)UI.owner, new MethodInvoker(UI.ShowScanFailed));
                        return;
                    }
                    // The vehicle is saved before the other instance is awaited and before the
                    // result is shown.
                    VehicleStore.Save(Vehicle);
                    // Waits for the other instance, then pauses 250 ms before showing the result
                    // on the UI thread, and returns when it has been shown.
                    SingleInstanceGuard.WaitForOtherInstance();
                    Thread.Sleep(250);
                    UiDispatcher.InvokeAndWait((Control)UI.owner, ShowResult ?? (ShowResult = new MethodInvoker(ShowVehicleResult)));
                }
                catch (Exception ex)
                {
                    UI.HandleError(ex);
                }
            }

            internal void ShowVehicleResult()
            {
                try
                {
                    // With more than one failed attempt, a picker comes first whose choice is
                    // merged into the scanned vehicle; the vehicle dialog and active vehicle
                    // follow either way.
                    if (FailedAttempts != null && FailedAttempts.Count > 1)
                    {
                        VehicleInfoDialog.Display(UI.owner, FailedAttempts, SelectVehicle ?? (SelectVehicle = new Action<VehicleInformation>(OnVehicleSelected)));
                    }
                    VehicleInfoDialog.Display(UI.owner, UI.errorDisplay, Vehicle, UI.Dependencies, UI.WrapperFactory, new Action<Action>(UI.ScanWithCallback));
                    UI.ShowActiveVehicle();
                }
                catch (Exception ex)
                {
                    UI.HandleError(ex);
                }
            }

            internal void OnVehicleSelected(VehicleInformation vehicle)
            {
                // Only the ECUs and the calibration, software and verification identifiers are
                // copied; the scanned vehicle's other data stays, and it is saved again.
                Vehicle.SetEcus(vehicle.GetEcus());
                Vehicle.SetCalibrationId(vehicle.GetCalibrationId());
                Vehicle.SetSoftwareId(vehicle.GetSoftwareId());
                Vehicle.SetVerificationNumber(vehicle.GetVerificationNumber());
                VehicleStore.Save(Vehicle);
            }
        }
    }
}
