/*
 * Connects the application to an OBD adapter and follows up on the result. ShowProgressDialog gets
 * consent and a target vehicle on the UI thread and builds a modal progress dialog. It then hands
 * a ConnectionFlowState to a background worker, which applies settings, connects while holding a
 * lock on the shared Obd object, and finally checks hardware and registration. Each nested state
 * class carries the values that one callback needs, so work can pass between worker and UI threads
 * through UiDispatcher. A single instance is created by Initialize and shared through Instance,
 * and isConnecting lets only one background refresh start at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Api;
using App;
using App.Registration;
using b;
using Core;
using Dashboard;
using Dispatch;
using Forms2;
using Garage;
using HostEvents;
using Licensing;
using n;
using VehicleData;
using Strings = WelmeBex.Resources.General.Strings;

namespace ScanTool.Connection
{
	internal class ConnectionManager
	{
		/// <summary>
		/// Source of every device, settings, status and UI service used here; set once by the
		/// private constructor and never replaced.
		/// </summary>
		private IAppContext context;
		private static ConnectionManager instance;
		/// <summary>
		/// Set by StartBackgroundConnect and cleared in RefreshConnection's finally block on the
		/// task thread; volatile so that clear is seen by other threads.
		/// </summary>
		private volatile bool isConnecting;

		/// <summary>
		/// Builds basePath/&lt;hidden folder&gt;/&lt;settings folder&gt;, creates it if needed,
		/// marks both levels hidden and returns the inner path.
		/// </summary>
		internal static string EnsureHiddenDirectory(string basePath)
		{
			string incomingTempNetworkSettingPath = Path.Combine(basePath, PayloadLoader.HiddenFolderName());
			string tempNetworkSettingsPath = Path.Combine(incomingTempNetworkSettingPath, PayloadLoader.SettingsFolderName());
			DirectoryHelper.EnsureDirectoryExists(tempNetworkSettingsPath);
			// OR-ing the flag keeps any attributes the folders already have; the outer folder is
			// hidden as well, not only the inner one.
			new DirectoryInfo(tempNetworkSettingsPath).Attributes |= FileAttributes.Hidden;
			new DirectoryInfo(incomingTempNetworkSettingPath).Attributes |= FileAttributes.Hidden;
			return tempNetworkSettingsPath;
		}

		/// <summary>
		/// Recomputed and re-created on every read from context.ProductName, which, being relative,
		/// resolves against the current working directory.
		/// </summary>
		internal string StorageDirectory
		{
			get
			{
				return EnsureHiddenDirectory(context.ProductName);
			}
		}

		/// <summary>
		/// Returns null after showing the error in the banner when the read throws, so callers must
		/// treat null as a failed read.
		/// </summary>
		private ScanSession ReadHardwareInfo()
		{
			ScanSession json = null;
			try
			{
				json = context.Obd.ReadHardwareInfo();
			}
			catch (Exception exc)
			{
				ShowError(exc);
			}
			return json;
		}

		/// <summary>
		/// Does nothing unless already connected; otherwise RefreshAndNotify runs on a background
		/// thread so the hardware read does not block the UI.
		/// </summary>
		private void CheckHardware(Control control)
		{
			ConnectAttemptState attempt = new ConnectAttemptState();
			attempt.Manager = this;
			attempt.Target = control;
			if (context.Obd.GetConnection().IsConnected())
			{
				UiDispatcher.RunInBackground(new MethodInvoker(attempt.RefreshAndNotify));
			}
		}

		/// <summary>
		/// On success the session is saved, and if the license check reports not valid a refresh
		/// starts and the activation-required prompt is shown. On failure the failure is recorded
		/// and the registration prompt gets the remaining retries.
		/// </summary>
		private void CheckHardware(string storagePath, ScanSession session, Control target)
		{
			HardwareRefreshState refresh = new HardwareRefreshState();
			refresh.Target = target;
			refresh.Manager = this;
			RegistrationResult result = RegistrationService.Check(storagePath, session, true);
			if (result.Succeeded)
			{
				RegistrationService.Save(storagePath, session);
				if (!((LicenseManagerBase)ApiClient.IsTrial).IsValid)
				{
					StartBackgroundConnect();
					UiDispatcher.InvokeOnUi(refresh.Target, new MethodInvoker(refresh.RunHardwareCheck));
					return;
				}
			}
			else
			{
				DeferredInitState deferred = new DeferredInitState();
				deferred.Parent = refresh;
				RegistrationService.RecordFailure(storagePath, session);
				// Example: FailureCount 1 gives 3, IsEnabled false, then 2 after the decrement;
				// FailureCount 4 or more gives 0, IsEnabled true, then -1.
				deferred.RetryCount = Math.Max(0, 4 - result.FailureCount);
				deferred.IsEnabled = deferred.RetryCount == 0;
				deferred.RetryCount--;
				if (deferred.IsEnabled)
				{
					StartBackgroundConnect();
				}
				// Runs on the target control's UI thread whether or not a refresh was started just
				// above.
				UiDispatcher.InvokeOnUi(deferred.Parent.Target, new MethodInvoker(deferred.RunDeferredInit));
			}
		}

		/// <summary>
		/// Asks only while consent is not recorded; a No stores false, so the question comes back
		/// on the next connect.
		/// </summary>
		private bool EnsureRegistrationConsent(Control parent)
		{
			if (context.Toolbar.Registration.ConsentGiven)
			{
				return true;
			}
			DialogResult regConsent = MessageBox.Show(parent, Strings.OBDLinkRegistrationConsentWindowsText, 
																Strings.RegistrationRequiredText, 
																	MessageBoxButtons.YesNo, 
																		MessageBoxIcon.Question);
			context.Toolbar.Registration.ConsentGiven = regConsent == DialogResult.Yes;
			return context.Toolbar.Registration.ConsentGiven;
		}

		/// <summary>
		/// Private so the only instance comes from Initialize.
		/// </summary>
		private ConnectionManager(IAppContext appContext)
		{
			context = appContext;
		}

		internal static ConnectionManager Instance
		{
			get
			{
				return instance;
			}
			private set
			{
				instance = value;
			}
		}

		/// <summary>
		/// The first call wins; later calls, even with another context, leave the existing instance
		/// unchanged.
		/// </summary>
		internal static void Initialize(IAppContext appContext)
		{
			if (Instance == null)
			{
				Instance = new ConnectionManager(appContext);
			}
		}

		/// <summary>
		/// Connects to the OBD2 Device using the previously saved settings. Optionally displays status window and handles any connection errors.
		/// </summary>
		internal ConnectingControl ShowProgressDialog(Control parent, bool isSilent, bool skipUi = false, Action onCompleted = null)
		{
			// Returns null if consent is refused; an OperationCanceledException from
			// GetTargetVehicle leaves this method before any dialog is created.
			ConnectionFlowState flow = new ConnectionFlowState();
			flow.Owner = parent;
			flow.Manager = this;
			flow.IsSilent = isSilent;
			flow.SkipUi = skipUi;
			flow.OnCompleted = onCompleted;

			// Clears any earlier error so the banner reflects only this attempt.
			context.ErrorBanner.ClearError();

			if (!EnsureRegistrationConsent(flow.Owner))
			{
				return null;
			}

			// With SkipUi the vehicle picker is bypassed and TargetVehicle stays null, which
			// selects the no-vehicle status text below.
			flow.TargetVehicle = flow.SkipUi ? null : GetTargetVehicle(flow.Owner);

			if (flow.TargetVehicle == null)
			{
				context.Status.SetMessage(PayloadLoader.NoVehicleSelectedText());
			}
			else
			{
				VehicleProfile container = context.VehicleManager.GetCurrentVehicle();
				// Shows the target's make and the current profile's name, or the not-scanned text
				// when no profile is set.
				context.Status.SetMessage(string.Format(Strings.VehicleScanPromptFormatString,
					WelmeBex.Resources.ResourceUtilities.GetDescription(flow.TargetVehicle.GetMake()),
					container != null ? container.GetName() : Strings.VehicleNotScannedText));
			}

			flow.Dialog = new DialogHost(false);
			flow.Dialog.Owner = DialogHost.GetOwnerForm(flow.Owner);

			// Centered on the owner form when one is found, otherwise on the screen.
			flow.Dialog.StartPosition = flow.Dialog.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

			flow.Progress = new ConnectingControl(context);
			flow.Dialog.SetContent(flow.Progress);
			// Without a control box the user cannot close the dialog from its title bar; it closes
			// through the progress control or the error form.
			flow.Dialog.ControlBox = false;
			// The progress control gets its window here on the UI thread, so its close on
			// Connected is queued behind ShowDialog instead of running on the worker first.
			IntPtr progressWindow = flow.Progress.Handle;

			// Returns right away while the worker connects, so callers such as StartManualScan get
			// the progress control before the connect finishes.
			UiDispatcher.RunInBackground(new MethodInvoker(flow.RunConnectionFlow));
			return flow.Progress;
		}

		/// <summary>
		/// When a refresh is already running this returns an already-completed task, so waiting on
		/// it does not wait for that refresh.
		/// </summary>
		internal Task StartBackgroundConnect()
		{
			if (!isConnecting)
			{
				isConnecting = true;
				return Task.Factory.StartNew(new Action(RefreshConnection));
			}
			return Task.FromResult(0);
		}

		/// <summary>
		/// Marshals to the host's UI thread, where the progress content is replaced by the error
		/// form in the same dialog.
		/// </summary>
		private void ShowConnectionError(Control host, NetworkNotSupportedException error, DialogHost hostForm, ConnectingControl progress)
		{
			ConnectionErrorState errorState = new ConnectionErrorState();
			errorState.Error = error;
			errorState.HostForm = hostForm;
			errorState.Dialog = progress;
			errorState.Manager = this;
			errorState.Host = host;
			UiDispatcher.InvokeOnUi(errorState.Host, new MethodInvoker(errorState.ShowConnectionErrorForm));
		}

		/// <summary>
		/// Returns the correct diagnostic method to use based on the settings.
		/// </summary>
		private ConnectionDevice GetConnectionDevice()
		{
			// Serial, Bluetooth and Wifi each pick a stored device; any other level falls back to
			// Options, the same as Bluetooth.
			ConnectionDevice method;

			if (context.Toolbar.General.Level == PowerCycleState.Serial)
			{
				method = context.Toolbar.General.Names;
			}
			else if (context.Toolbar.General.Level == PowerCycleState.Bluetooth)
			{
				method = context.Toolbar.General.Options;
			}
			else if (context.Toolbar.General.Level == PowerCycleState.Wifi)
			{
				method = context.Toolbar.General.Values;
			}
			else
			{
				// auto
				method = context.Toolbar.General.Options;
			}

			return method;
		}

		/// <summary>
		/// Queued on the progress control's own thread; DisposeSafely tolerates a null or already
		/// disposed control.
		/// </summary>
		private void CloseProgress(ConnectingControl progress)
		{
			ProgressDisposeState disposeState = new ProgressDisposeState();
			disposeState.Dialog = progress;
			UiDispatcher.InvokeOnUi(disposeState.Dialog, new MethodInvoker(disposeState.DisposeSafely));
		}

		/// <summary>
		/// Confirms the enhanced network for the scanner's first vehicle (First throws if there is
		/// none), then reconnects without the picker and chains OnScanReady once the connect ends.
		/// </summary>
		private void StartManualScan(Control host, VehicleScanner scanner, VehicleProfile profile, bool isSilent)
		{
			ScanWorkflowState workflow = new ScanWorkflowState();
			workflow.Manager = this;
			workflow.Scanner = scanner;
			workflow.IsSilent = isSilent;
			workflow.Profile = profile;
			workflow.Host = host;
			ConfirmEnhancedNetwork(workflow.Host, workflow.Scanner.GetVehicles().First<VehicleData.Vehicle>());
			workflow.Progress = null;
			// ShowProgressDialog starts the worker before it returns, which is why OnScanReady
			// null-checks Progress.
			workflow.Progress = ShowProgressDialog(workflow.Host, false, true, new Action(workflow.OnScanReady));
		}

		/// <summary>
		/// A Yes starts the manual scan at once and returns true; a No returns false and does
		/// nothing else.
		/// </summary>
		private bool PromptForScan(Control host, VehicleScanner scanner, VehicleProfile profile, bool isSilent)
		{
			if (MessageBox.Show(host, Strings.ScanRequiredFirstPartPromptText 
				+ profile.GetName() 
				+ Strings.ScanRequiredSecondPartPromptText, 
								Strings.ScanRequiredCaption, 
									MessageBoxButtons.YesNo, 
										MessageBoxIcon.Question) == DialogResult.Yes)
			{
				StartManualScan(host, scanner, profile, isSilent);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns null when there is no scanner, the scanner has no monitors, or the connection
		/// level does not support scanning. Otherwise it returns a confirmed vehicle, null if none
		/// was selected, or throws OperationCanceledException.
		/// </summary>
		private VehicleData.Vehicle GetTargetVehicle(Control parent)
		{
			ScanPromptState prompt = new ScanPromptState();
			prompt.Manager = this;
			prompt.Host = parent;
			prompt.Scanner = context.ScanService.GetActiveScanner();
			if ((prompt.Scanner != null) && (prompt.Scanner.GetMonitors().Count > 0) && ConnectionMethods.SupportsScan(context.Toolbar.General.Level))
			{
				prompt.Profile = context.VehicleManager.GetCurrentVehicle();
				// A manual scan has already been started by PromptForScan, so this connect is
				// cancelled instead of going on.
				if ((prompt.Profile != null) && prompt.Scanner.RequiresScan() && PromptForScan(prompt.Host, prompt.Scanner, prompt.Profile, false))
				{
					// User opted to execute a manual scan, abort connection and abort function call.
					throw new OperationCanceledException();
				}

				using (DialogHost screen = new DialogHost(true)) 
				{
					App.Search.VehicleSelectionPanel selector = new App.Search.VehicleSelectionPanel();
					// The panel is given DialogResult.Abort as a result value, and
					// ConfirmScanPrompt as a callback that offers a scan.
					selector.Initialize(context.VehicleManager.GetCurrentVehicle(), prompt.Scanner, DialogResult.Abort, new Func<bool>(prompt.ConfirmScanPrompt));
					screen.SetContent(selector);

					DialogResult result = screen.ShowDialog(prompt.Host);

					if (DialogResult.OK == result)
					{
						VehicleData.Vehicle selected = selector.GetSelectedVehicle();
						if (selected == null)
						{
							// OK without a selection returns null, so the connect proceeds with no
							// target vehicle.
							return selected;
						}
						return ConfirmEnhancedNetwork(prompt.Host, selected);
					}
					else if (DialogResult.Abort == result)
					{
						// Abort opens the vehicle manager before cancelling the connect.
						context.VehicleManager.DisplayVehicleManager();
						throw new OperationCanceledException();
					}
					else
					{
						throw new OperationCanceledException();
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the same vehicle after one Yes, or two when an elevated session is required; any
		/// No throws OperationCanceledException.
		/// </summary>
		private VehicleData.Vehicle ConfirmEnhancedNetwork(Control host, VehicleData.Vehicle vehicle)
		{
			if (MessageBox.Show(host, Strings.ConnectingToEnhancedNetworkWarning,
								Strings.WarningCaption,
									MessageBoxButtons.YesNo,
										MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				if (vehicle.RequiresElevatedSession())
				{
					if (MessageBox.Show(host, Strings.ConnectingToEnhancedNetworkElevatedDiagnosticSessionWarning,
										Strings.WarningCaption,
											MessageBoxButtons.YesNo,
												MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						return vehicle;
					}
				}
				else
				{
					return vehicle;
				}
			}
			throw new OperationCanceledException();
		}

		private void ShowError(Exception e)
		{
			context.ErrorBanner.DisplayError(e);
		}

		/// <summary>
		/// Throws only when motion is monitored, in-motion use is not allowed and the state is
		/// Moving; any one false condition lets the call pass.
		/// </summary>
		internal void ValidateNotInMotion()
		{
			if (context.Obd.GetConnection().IsMonitoringMotion() && !context.Obd.GetSettings()
					.AllowInMotion() && context.Obd.GetConnection().GetMotionState() == MotionState.Moving)
			{
				throw new Exception(string.Format(Strings.FeatureDisabledWhileVehicleInMotionWarningFormatString, MainForm.AppTitle));
			}
		}

		/// <summary>
		/// Prefers the enhanced session's monitors, which is also the only path that can set
		/// usesScanMonitors. Otherwise it returns default monitors if the current model is
		/// supported and the grant allows the Obd context.
		/// </summary>
		internal List<ObdMonitor> LoadAvailableModules(out bool usesScanMonitors)
		{
			usesScanMonitors = false;

			VehicleData.Vehicle enSession;
			if (context.ScanService != null)
			{
				enSession = context.Obd.GetController().GetSession().GetEnhancedVehicle();
				if (enSession != null)
				{
					usesScanMonitors = enSession.UsesScanMonitors();
					return enSession.GetMonitors().ToList();
				}
			}

			VehicleProfile profile = context.VehicleManager.GetCurrentVehicle();

			if (profile != null && Vehicles.Catalog.Instance.IsSupported(profile.GetModelKey()))
			{
				__na28b7067b65d4c2e73b8f18c.__n25dfd29c09617dcc9852281c grant = ApiClient.IsTrial.CheckItem(ActivationFieldNames.CustomerName);
				if (grant.IsEnabled())
				{
					if (grant.GetRestriction() == null || grant.GetRestriction().Allows(context.Obd))
					{
						List<ObdMonitor> monitors = context.Obd.GetMonitorConfig().GetDefaultMonitors();

						// An empty default list counts as no result, so callers get null rather
						// than an empty list.
						if (monitors != null && monitors.Count > 0)
						{
							return monitors;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Runs on a task started by StartBackgroundConnect; errors go to the banner and the
		/// finally block always ends the activity and reopens isConnecting.
		/// </summary>
		private void RefreshConnection()
		{
			try
			{
				context.Activity.Begin();
				Thread.Sleep(50);
				context.Obd.GetController().Refresh();
			}
			catch (Exception exc)
			{
				ShowError(exc);
			}
			finally
			{
				context.Activity.End();
				isConnecting = false;
			}
		}

		private sealed class ConnectAttemptState
		{
			public ConnectionManager Manager;
			public Control Target;
			/// <summary>
			/// Created on first use and reused on later calls.
			/// </summary>
			public MethodInvoker Invoker;

			internal void RefreshAndNotify()
			{
				try
				{
					ScanSession json = Manager.ReadHardwareInfo();
					// Only a valid session with a network name goes on to the registration check;
					// anything else starts a refresh and shows the not-scan-tool message.
					if ((json != null) && json.IsValid() && !string.IsNullOrEmpty(json.GetNetworkName()))
					{
						Manager.CheckHardware(Manager.StorageDirectory, json, Target);
					}
					else
					{
						Manager.StartBackgroundConnect();
						UiDispatcher.InvokeOnUi(Target, Invoker ?? (Invoker = new MethodInvoker(ShowNotScanToolMessage)));
					}
				}
				catch (Exception exc)
				{
					Manager.ShowError(exc);
				}
			}

			internal void ShowNotScanToolMessage()
			{
				try
				{
					// The same string serves as both message text and caption.
					MessageBox.Show(Target, Strings.NotScanToolNetHardwareMessage, Strings.NotScanToolNetHardwareMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				catch (Exception exc)
				{
					Manager.ShowError(exc);
				}
			}
		}

		/// <summary>
		/// Carries the target control and manager into the UI-thread activation prompt.
		/// </summary>
		private sealed class HardwareRefreshState
		{
			public Control Target;
			public ConnectionManager Manager;

			internal void RunHardwareCheck()
			{
				try
				{
					RegistrationPrompts.ShowActivationRequired(Target);
				}
				catch (Exception exc)
				{
					Manager.ShowError(exc);
				}
			}
		}

		/// <summary>
		/// Holds the retry values computed in CheckHardware for the registration prompt.
		/// </summary>
		private sealed class DeferredInitState
		{
			public bool IsEnabled;
			public int RetryCount;
			public HardwareRefreshState Parent;

			internal void RunDeferredInit()
			{
				try
				{
					RegistrationPrompts.CheckRegistration(Parent.Target, IsEnabled, RetryCount, Parent.Manager.StorageDirectory);
				}
				catch (Exception exc)
				{
					Parent.Manager.ShowError(exc);
				}
			}
		}

		/// <summary>
		/// Holds everything ShowProgressDialog gathered, for use by the worker thread and by the
		/// UI-thread dialog call.
		/// </summary>
		private sealed class ConnectionFlowState
		{
			public Control Owner;
			public ConnectionManager Manager;
			public bool IsSilent;
			public bool SkipUi;
			public ConnectingControl Progress;
			public DialogHost Dialog;
			public VehicleData.Vehicle TargetVehicle;
			public Action OnCompleted;

			internal void RunConnectionFlow()
			{
				try
				{
					// Requests the modal progress dialog on the owner's UI thread before the
					// connect begins.
					UiDispatcher.InvokeOnUi(Owner, new MethodInvoker(ShowFormModal));

					// Locking the shared Obd object serializes this connect with other code that
					// locks the same object.
					lock (Manager.context.Obd)
					{
						ConnectionDevice device = Manager.GetConnectionDevice();
						Manager.context.Obd.GetSettings().SetConnectionMethod(Manager.context.Toolbar.General.Level);
						Manager.context.Obd.GetSettings().SetCommLinkSettings(Manager.context.Toolbar.CurrentVehicle.CommLink);

						Core.Protocol protocol = Manager.context.Toolbar.General.Status;

						NetworkDefinition targetNetworkType = null;
						bool stopScan = false;

						// Silent runs, or Auto with the setting enabled, use the profile's
						// protocol and addressing when it is not Auto, else the saved Priority.
						// Example: settings Auto, enabled, profile Auto gives Priority. stopScan
						// is true only when not silent.
						if (IsSilent || (protocol == Core.Protocol.Auto && 
								Manager.context.Toolbar.General.Enabled))
						{
							VehicleProfile profile = Manager.context.VehicleManager.GetCurrentVehicle();

							if (profile != null && profile.GetProtocol() != Core.Protocol.Auto)
							{
								protocol = profile.GetProtocol();
								targetNetworkType = NetworkDefinitions.Resolve(profile.GetAddressing());
							}
							else
							{
								protocol = Manager.context.Toolbar.General.Priority;
							}

							stopScan = !IsSilent;
						}

						Manager.context.Obd.GetController().Connect(device,
							protocol,
							stopScan,
							Manager.context.Toolbar.General.Extras,
							TargetVehicle,
							SkipUi,
							targetNetworkType);

						// A supported protocol that actually connected becomes the new Priority
						// for later automatic connects.
						if (Manager.context.Obd.GetConnection().IsConnected())
						{
							Core.Protocol activeProtocol = Manager.context.Obd.GetConnection().GetActiveProtocol();

							if (EcuSelectionModel.IsSupported(activeProtocol))
							{
								Manager.context.Toolbar.General.Priority = activeProtocol;
							}
						}
					}
				}
				catch (NetworkNotSupportedException networkNotSupportedException)
				{
					Manager.ShowConnectionError(Owner, networkNotSupportedException, Dialog, Progress);
				}
				catch (EnterSessionException)
				{
					Manager.CloseProgress(Progress);
				}
				catch (Exception exc)
				{
					if ((Progress != null) && !Progress.IsDisposed)
					{
						Progress.ShowError(exc.Message);
					}
					else
					{
						Manager.ShowError(exc);
					}
				}
				finally
				{
					// Runs on every outcome: the banner takes the real connection state, the
					// hardware check runs unless SkipUi, and then the callback runs on this worker
					// thread.
					Manager.context.ErrorBanner.ConnectionState = Manager.context.Obd.GetConnection().GetState();

					if (!SkipUi)
					{
						Manager.CheckHardware(Owner);
					}

					if (OnCompleted != null)
					{
						OnCompleted();
					}
				}
			}

			/// <summary>
			/// Skips showing a dialog that was disposed before the UI thread reached this call.
			/// </summary>
			internal void ShowFormModal()
			{
				try
				{
					Manager.context.ErrorBanner.ConnectionState = ConnectionStatus.Connecting;
					if (!Dialog.IsDisposed)
					{
						Dialog.ShowDialog(Owner);
					}
				}
				catch (Exception exc)
				{
					Manager.ShowError(exc);
				}
			}
		}

		/// <summary>
		/// Carries the error, dialog and progress control to the UI thread for the swap done in
		/// ShowConnectionErrorForm.
		/// </summary>
		private sealed class ConnectionErrorState
		{
			public NetworkNotSupportedException Error;
			public DialogHost HostForm;
			public ConnectingControl Dialog;
			public ConnectionManager Manager;
			public Control Host;

			internal void ShowConnectionErrorForm()
			{
				try
				{
					ConnectionErrorFormState formState = new ConnectionErrorFormState();
					formState.Parent = this;
					formState.Info = new ConnectionErrorDialog(Visibility.Hidden, Error.Message, 
															   Error.GetDetails(), Error.HelpLink);
					// The error form takes over the dialog's content, then the old progress
					// control is disposed and a close handler is attached.
					HostForm.SetContent(formState.Info);
					Dialog.Dispose();
					HostForm.FormClosed += new FormClosedEventHandler(formState.OnErrorFormClosed);
				}
				catch (Exception exc)
				{
					Manager.ShowError(exc);
				}
			}
		}

		private sealed class ConnectionErrorFormState
		{
			public ConnectionErrorDialog Info;
			public ConnectionErrorState Parent;

			/// <summary>
			/// Acts only when the user closed the form: any result but Imperial starts a background
			/// refresh, while Imperial with no connection reruns the full connect flow.
			/// </summary>
			internal void OnErrorFormClosed(object sender, FormClosedEventArgs e)
			{
				try
				{
					if (e.CloseReason == CloseReason.UserClosing)
					{
						if (Info.Result != Unit.Imperial)
						{
							Parent.Manager.StartBackgroundConnect();
						}
						else if (!Parent.Manager.context.Obd.GetConnection().IsConnected())
						{
							Parent.Manager.ShowProgressDialog(Parent.Host, false, false, null);
						}
					}
				}
				catch (Exception exc)
				{
					Parent.Manager.ShowError(exc);
				}
			}
		}

		/// <summary>
		/// Closes the progress control on its own thread.
		/// </summary>
		private sealed class ProgressDisposeState
		{
			public ConnectingControl Dialog;

			/// <summary>
			/// Exceptions are swallowed so that closing an already closing control cannot stop the
			/// caller.
			/// </summary>
			internal void DisposeSafely()
			{
				try
				{
					if (Dialog != null && !Dialog.IsDisposed)
					{
						Dialog.CloseDialog();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Carries a manual scan from the end of its connect through the scan to the result dialog.
		/// </summary>
		private sealed class ScanWorkflowState
		{
			public ConnectionManager Manager;
			public ConnectingControl Progress;
			public VehicleScanner Scanner;
			public bool IsSilent;
			public VehicleProfile Profile;
			public Control Host;
			public Action OnDone;
			public MethodInvoker Invoker;

			internal void OnScanReady()
			{
				// If the connect did not reach Connected, the scan is not started and nothing is
				// shown.
				if (Manager.context.Obd.GetConnection().GetState() == ConnectionStatus.Connected)
				{
					Progress?.AddItem(Strings.PerformingNetworkScanText);
					UiDispatcher.RunInBackground(Invoker ?? (Invoker = new MethodInvoker(RunScanWorkflow)));
				}
			}

			/// <summary>
			/// Runs on a background thread started by OnScanReady.
			/// </summary>
			internal void RunScanWorkflow()
			{
				try
				{
					ScanResultState scanResult = new ScanResultState();
					scanResult.Parent = this;
					scanResult.ScannedVehicle = null;
					try
					{
						scanResult.ScannedVehicle = Scanner.Scan(Manager.context.Obd, IsSilent);
					}
					finally
					{
						// The finally block runs even if Scan throws: it waits for a refresh,
						// shows warnings, closes progress and queues the result, which then
						// reports a failed scan before the exception reaches the banner.
						Manager.StartBackgroundConnect().Wait();
						if ((scanResult.ScannedVehicle != null) && scanResult.ScannedVehicle.IsScanned() && scanResult.ScannedVehicle.GetWarnings().Count > 0)
						{
							ScanWarningsDialog.Show(Profile, scanResult.ScannedVehicle.GetWarnings(), false);
						}
						Manager.CloseProgress(Progress);
						UiDispatcher.InvokeOnUi(Host, new MethodInvoker(scanResult.ShowScanResult));
					}
				}
				catch (Exception exc)
				{
					Manager.context.ErrorBanner.DisplayError(exc);
				}
			}

			/// <summary>
			/// Reconnects with full UI after a scan that found modules.
			/// </summary>
			internal void RefreshAfterScan()
			{
				Manager.ShowProgressDialog(Host, false, false, null);
			}
		}

		private sealed class ScanResultState
		{
			public VehicleData.Vehicle ScannedVehicle;
			public ScanWorkflowState Parent;

			/// <summary>
			/// Chooses among failed, complete with modules (which offers a reconnect), and complete
			/// with no modules.
			/// </summary>
			internal void ShowScanResult()
			{
				try
				{
					if (ScannedVehicle == null || !ScannedVehicle.IsScanned())
					{
						Dashboard.Dialogs.ShowMessage(Parent.Host, Strings.ScanFailedCaption,
								PayloadLoader.ScanFailedText(), null);
					}
					else if (ScannedVehicle.GetModuleCount() > 0)
					{
						Dashboard.Dialogs.ShowMessage(Parent.Host, Strings.ScanCompleteCaption,
								PayloadLoader.ScanCompleteText(), Parent.OnDone ?? (Parent.OnDone = new Action(Parent.RefreshAfterScan)));
					}
					else
					{
						Dashboard.Dialogs.ShowMessage(Parent.Host, Strings.ScanCompleteCaption,
								PayloadLoader.NoModulesFoundText(), null);
					}
				}
				catch (Exception exc)
				{
					Parent.Manager.context.ErrorBanner.DisplayError(exc);
				}
			}
		}

		private sealed class ScanPromptState
		{
			public ConnectionManager Manager;
			public Control Host;
			public VehicleScanner Scanner;
			public VehicleProfile Profile;

			/// <summary>
			/// Used by the selection panel; passes isSilent true, so a scan started from here runs
			/// silently.
			/// </summary>
			internal bool ConfirmScanPrompt()
			{
				return Manager.PromptForScan(Host, Scanner, Profile, true);
			}
		}
	}
}
