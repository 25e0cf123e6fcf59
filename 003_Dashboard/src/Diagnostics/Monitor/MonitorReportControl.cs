/*
 * Shows an on-board diagnostics monitor status report in an embedded web browser and lets the user
 * read it from the vehicle, save, open, export, print, and store it with a vehicle profile or load
 * it from one. A vehicle read runs on a background thread and collects monitor status, trouble
 * codes, freeze frame, oxygen sensor, on-board monitoring, vehicle information and per-module data
 * into one MonitorStatusReport. UI changes from that thread are marshalled through
 * UiDispatcher.InvokeOnUi, which is why Initialize creates the window handle first. Every
 * displayed report goes through _DisplayReport, which sets Report (and with it the button states)
 * and writes the page to a shared temp file that the browser shows and Export copies. Initialize
 * must run before IsActive is set or any handler fires, because they all dereference the context
 * it stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core;
using Dashboard;
using Dispatch;
using FileSelection;
using Forms2;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Reports;
using ScanTool.Connection;
using Vehicles;
using Warnings;
using WinForms = System.Windows.Forms;

namespace Diagnostics.Monitor
{
    /// <summary>
    /// Monitor status report user control.
    /// </summary>
    public partial class MonitorReportControl : UserControl, IApplyResources
    {
        #region Fields

        /// <summary>
        /// Set once in the static constructor from the resource strings, and shared by the save and
        /// open dialogs and the store file pattern.
        /// </summary>
        private static readonly string FileExtension;
        private static readonly string Filter;
        private IAppContext m_util;
        /// <summary>
        /// True only when the displayed report came from a vehicle read rather than from a file;
        /// UpdateButtons needs this before it enables Store.
        /// </summary>
        private bool m_reportAvailable;
        /// <summary>
        /// Set for the duration of a background read so that activating the control does not start
        /// a second read at the same time; a link disconnect also clears it.
        /// </summary>
        private bool m_readInProgress;
        private ImageCycler m_throbberControl;
        private string m_initialDirectory;
        /// <summary>
        /// Last value given to IsActive; a link that connects while this is true triggers a read.
        /// </summary>
        private bool m_userVisible;
        private MonitorStatusReport m_monitorStatusReport;
        /// <summary>
        /// Static, so every instance of this control writes and exports the same temp page file.
        /// </summary>
        private static string s_tempFile;
        private bool m_initialized = false;
        private System.ComponentModel.IContainer m_components;
        private WinForms.ToolStripContainer m_reportContainer;
        private WinForms.ToolStrip m_mainMenuToolStrip;
        private WinForms.ToolStripButton m_saveButton;
        private WinForms.ToolStripButton m_readButton;
        private WinForms.WebBrowser m_reportBrowser;
        private WinForms.ToolStripSeparator m_printToolStripSeparator1;
        private WinForms.ToolStripLabel m_throbberLabel;
        private WinForms.ToolStripButton m_printButton;
        private WinForms.ToolStripButton m_exportButton;
        private WinForms.ToolStripSeparator m_printToolStripSeparator2;
        private WinForms.ToolStripButton m_printReportButton;
        private WinForms.ToolStripSeparator m_printToolStripSeparator3;
        private WinForms.ToolStripButton m_printPreviewButton;
        private WinForms.ToolStripButton m_storeButton;
        private WinForms.ToolStripButton m_loadButton;
        private WinForms.ToolStripSeparator m_vehicleInformationReadToolStripSeparator;
        /// <summary>
        /// ConnectionCount captured after the last completed vehicle read; -1 means no read has
        /// completed yet, and NeedsRefresh compares the two.
        /// </summary>
        private int m_readConnectionCount = -1;

        #endregion

        #region Construction

        /// <summary>
        /// The resource strings overwrite the designer's fixed button texts, and the image cycler
        /// is handed _SetLogoImage so it can animate the throbber label while Running is true.
        /// </summary>
        public MonitorReportControl()
        {
            m_InitializeComponent();
            ApplyResourceStrings();
            m_throbberControl = ImageCycler.Create(new ImageHandler(_SetLogoImage));
        }

        #endregion

        #region Public interface

        /// <summary>
        /// True while the control is shown to the user; reads the report when it becomes visible and is out of date.
        /// </summary>
        public bool IsActive
        {
            // Acts only when visibility changes. Becoming visible starts a background read only if
            // a vehicle is connected, the connection count has changed since the last read and no
            // read is running; hiding does nothing else.
            set
            {
                if (m_userVisible != value)
                {
                    m_userVisible = value;
                    if (m_util.Obd.VehicleCommunicationManager.Connected && m_userVisible && NeedsRefresh && !m_readInProgress)
                    {
                        UiDispatcher.RunInBackground(new MethodInvoker(_RequestReportOnActivation));
                    }
                }
            }
        }

        /// <summary>
        /// Perform initialization.
        /// </summary>
        /// <param name="initializationParameters">Initialization parameters.</param>
        public void Initialize(IAppContext initializationParameters)
        {
            // Guarded so that repeated calls do not subscribe the handlers twice or replace the
            // stored context.
            if (!m_initialized)
            {
                m_initialized = true;

                // Call CreateHandle to create the handle for the control now; this is needed so we can properly marshal calls to the UI thread.
                CreateHandle();

                // Save the initialization parameters.
                this.m_util = initializationParameters;

                // Subscribe to events.
                this.m_util.Obd.VehicleCommunicationManager.CommunicationLinkChangingStateEvent += _communicationLinkStateHandler;
                this.m_util.VehicleManager.SelectedVehicleChanged += _SelectedVehicleChangedHandler;

                // initialize the Read button
                m_readButton.Enabled = m_util.Obd.VehicleCommunicationManager.Connected;
                // Sets Store and Load from the selected vehicle; with no report yet, Store stays
                // disabled.
                this.UpdateButtons();
            }
        }

        /// <summary>
        /// Also called from the constructor, so the labels are in place before the control is
        /// shown.
        /// </summary>
        public void ApplyResourceStrings()
        {
            // save report button
            this.m_saveButton.Text = Strings.SaveText;
            this.m_printButton.Text = Strings.OpenText;
            this.m_exportButton.Text = Strings.ExportText;
            this.m_printPreviewButton.Text = Strings.PrintPreviewText;
            this.m_printReportButton.Text = Strings.PrintText;
            this.m_storeButton.Text = Strings.StoreText;
            this.m_loadButton.Text = Strings.LoadText;
            this.m_readButton.Text = Strings.RefreshText;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Temporary file holding the displayed report page.
        /// </summary>
        private static string TempFilePath
        {
            get
            {
                // Built lazily in the user's temp directory; the static constructor resets it to
                // null, so the first access fills it.
                if (string.IsNullOrEmpty(s_tempFile))
                {
                    s_tempFile = Path.Combine(Path.GetTempPath(), "MonitorStatusReport.html");
                }
                return s_tempFile;
            }
        }

        /// <summary>
        /// The report currently displayed.
        /// </summary>
        private MonitorStatusReport Report
        {
            get
            {
                return m_monitorStatusReport;
            }
            set
            {
                m_monitorStatusReport = value;
                // Every assignment, including null, refreshes the report-dependent buttons on the
                // UI thread.
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(_UpdateReportButtons));
            }
        }

        /// <summary>
        /// True, if the connection changed since the report was last read.
        /// </summary>
        private bool NeedsRefresh
        {
            get
            {
                // Example: the last read happened at ConnectionCount 3; after a reconnect the
                // count becomes 4, so this returns true and activation reads again.
                return !(m_readConnectionCount == m_util.Obd.VehicleCommunicationManager.ConnectionCount);
            }
        }

        /// <summary>
        /// Directory used by the file dialogs the first time.
        /// </summary>
        private string DefaultDirectory
        {
            get
            {
                // Used as the starting folder of the save and open dialogs until the user picks a
                // file; it returns the context's ThemeName as it stands.
                return m_util.ThemeName;
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// User has pressed the read button.
        /// </summary>
        void Button_read_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                // Runs the request on a background thread so the UI stays responsive; errors from
                // the read itself are handled inside that thread.
                UiDispatcher.RunInBackground(new MethodInvoker(_RequestReportOnRead));
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        /// <summary>
        /// Called from background threads and from the link state handler. It reads straight away
        /// only when no non-essential function is busy and either the four-byte identifier option
        /// is off or the link does not support four-byte identifiers; in every other case the user
        /// sees the warning dialog first.
        /// </summary>
        private void RequestVehicleInformationHandler()
        {
            // Ask the user before reading when the read may affect vehicle operation.
            if (!m_util.Obd.VehicleCommunicationManager.NonEssentialFunctionBusy())
            {
                if (!m_util.Toolbar.Options.Vehicle4ByteIdentifiersInUse || !m_util.Obd.VehicleCommunicationManager.Supports4ByteIdentifiers())
                {
                    _ReadMonitorStatusReport();
                    return;
                }
            }

            // The dialog must be shown on the UI thread, so it is marshalled there; this method
            // returns without waiting for the user's answer.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(_ShowNonEssentialFunctionWarning));
        }

        private void _ShowNonEssentialFunctionWarning()
        {
            try
            {
                OperationWarningPanel actionUserNonEssentialFunctionBusy = new OperationWarningPanel();
                actionUserNonEssentialFunctionBusy.SetMessage(Strings.FunctionsAffectingVehicleOperationWarning);
                // The option to stop showing the warning can only be changed while no
                // non-essential function is busy.
                actionUserNonEssentialFunctionBusy.SetOptionEnabled(!m_util.Obd.VehicleCommunicationManager.NonEssentialFunctionBusy());

                using (DialogHost form = new DialogHost(false))
                {
                    form.SetContent(actionUserNonEssentialFunctionBusy);
                    if (form.ShowDialog(this) == WinForms.DialogResult.Yes)
                    {
                        // Only a Yes answer proceeds. The option is turned off when the user
                        // disables the warning, so the next request reads without asking; the read
                        // goes to a background thread to keep the dialog's thread free.
                        m_util.Toolbar.Options.Vehicle4ByteIdentifiersInUse = !actionUserNonEssentialFunctionBusy.IsWarningEnabled();
                        UiDispatcher.RunInBackground(new MethodInvoker(_ReadAfterWarning));
                    }
                }
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        /// <summary>
        /// Background entry point after a confirmed warning; any exception that escapes the read
        /// goes to the error banner.
        /// </summary>
        private void _ReadAfterWarning()
        {
            try
            {
                _ReadMonitorStatusReport();
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        /// <summary>
        /// Activation and the Read button each get their own background entry point, and both
        /// forward exceptions to the error banner.
        /// </summary>
        private void _RequestReportOnActivation()
        {
            try
            {
                RequestVehicleInformationHandler();
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        private void _RequestReportOnRead()
        {
            try
            {
                RequestVehicleInformationHandler();
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        /// <summary>
        /// Read the monitor status report from the vehicle and display it.
        /// </summary>
        private void _ReadMonitorStatusReport()
        {
            // Declared outside the try so that the finally block can display whatever was built,
            // or null when the read failed before the report existed.
            MonitorStatusReport monitorStatusReport = null;

            try
            {
                // Runs on a background thread. Each step below sets the throbber text through
                // _SetTextThrobberLabel, which marshals to the UI thread itself.
                m_readInProgress = true;

                // Indicate busy
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                {
                    try
                    {
                        _SetTextThrobberLabel(Strings.ReadingDataText);
                        _SetLogoImage(null);
                        m_readButton.Enabled = false;
                        m_saveButton.Enabled = false;
                        m_exportButton.Enabled = false;
                        m_throbberControl.Running = true;
                    }
                    catch (Exception exception)
                    {
                        _DisplayError(exception);
                    }
                }));

                // Called after the busy state is shown; if it throws, the read stops, the outer
                // catch reports the error and the finally block displays a null report.
                ConnectionManager.Instance.ValidateNotInMotion();

                // Get Monitor Status
                _SetTextThrobberLabel(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, Strings.MonitorStatusReportText));
                MonitorStatus monitorStatus = null;
                // Each step runs through _TryRead, so a failed step leaves its value null and the
                // remaining steps still run while the vehicle stays connected.
                _TryRead(() => monitorStatus = m_util.Obd.DiagnosticService.ReadMonitorStatus());

                // Get DTCs
                _SetTextThrobberLabel(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, Strings.TroubleCodeReportText));
                TroubleCodeResults troubleCodes = null;
                _TryRead(() =>
                {
                    TroubleCodeRequest request = null;
                    bool allModules;
                    List<ObdMonitor> availableModules = ConnectionManager.Instance.LoadAvailableModules(out allModules);
                    // With no available module list the request stays null and ReadTroubleCodes
                    // receives null; otherwise it asks for codes from each distinct module in that
                    // list.
                    if (availableModules != null && availableModules.Count > 0)
                    {
                        TroubleCodeRequest newRequest = new TroubleCodeRequest();
                        newRequest.SetReadObdCodes(true);
                        // Distinct removes repeated modules.
                        newRequest.SetModules(availableModules.Distinct().ToList());
                        request = newRequest;
                    }
                    troubleCodes = m_util.Obd.DiagnosticService.ReadTroubleCodes(request, null);
                });

                // Get Freeze Frame
                _SetTextThrobberLabel(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, Strings.Mode02FreezeFrameText));
                FreezeFrame freezeFrame = null;
                // Reads freeze frame number 0.
                _TryRead(() => freezeFrame = m_util.Obd.FreezeFrameService.Read(0));

                // Get Oxygen Sensor results
                _SetTextThrobberLabel(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, Strings.Mode05OxygenSensorsText));
                OxygenSensors oxygenSensors = null;
                _TryRead(() => oxygenSensors = m_util.Obd.OxygenSensorService.ReadAll());

                // Get On-board Monitoring Tests
                _SetTextThrobberLabel(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, Strings.Mode06OnBoardMonitoringText));
                Vehicle.Diagnostics.TroubleCodeCollection onBoardMonitoring = null;
                _TryRead(() => onBoardMonitoring = m_util.Obd.OnBoardMonitoringService.ReadAll());

                // Get Vehicle information
                _SetTextThrobberLabel(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, Strings.Mode09VehicleInformationText));
                VehicleInformation vehicleInformation = null;
                _TryRead(() => vehicleInformation = m_util.Obd.VehicleInformationService.ReadAll());

                // Read each selected module
                ModuleReportList modulesReported = new ModuleReportList();
                List<int> reportedAddresses = new List<int>();
                // Walks the modules the module service reports as selected; each one is read in
                // its own _TryRead step, so one failing module does not stop the others.
                ModuleId[] modulesToReport = m_util.Obd.ModuleService.GetSelectedModules();

                for (int ecmIndex = 0; ecmIndex < modulesToReport.Length; ecmIndex++) // iterate the selected modules to report
                {
                    ModuleId moduleId = modulesToReport[ecmIndex];

                    // Bypass duplicates and modules that are not reported.
                    if (moduleId is EcuModuleId)
                    {
                        // Only EcuModuleId entries are filtered. Repeated addresses are skipped,
                        // as are excluded modules and the three known special modules, which are
                        // matched by reference. Example: selected modules at addresses 16, 16 and
                        // 24 read as 16 and 24 only; entries of other ModuleId types are always
                        // read.
                        if (reportedAddresses.Contains(moduleId.Address)
                            || EcuSelectionModel.IsExcluded(moduleId)
                            || ReferenceEquals(moduleId, ModuleId.Known.Broadcast)
                            || ReferenceEquals(moduleId, ModuleId.Known.Functional)
                            || ReferenceEquals(moduleId, ModuleId.Known.Tester))
                        {
                            continue;
                        }
                        reportedAddresses.Add(moduleId.Address);
                    }

                    // moduleId is declared inside the loop body, so each lambda captures its own
                    // module; the step runs at once in any case.
                    _TryRead(() =>
                    {
                        _SetTextThrobberLabel(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, ValueFormatter.Format(moduleId)));
                        modulesReported.Add(m_util.Obd.ModuleService.Read(moduleId));
                    });
                }

                // An expired trial clears all six service results, while the vehicle identity and
                // the module reports still go into the report.
                if (MainForm.TrialExpired)
                {
                    monitorStatus = null;
                    troubleCodes = null;
                    freezeFrame = null;
                    oxygenSensors = null;
                    onBoardMonitoring = null;
                    vehicleInformation = null;
                }

                // Completed read, save data and report
                monitorStatusReport = new MonitorStatusReport(m_util.Obd.VehicleIdentity, monitorStatus, troubleCodes, freezeFrame, oxygenSensors, onBoardMonitoring, vehicleInformation, modulesReported);
                // Updated only after a complete pass, so a failed read leaves NeedsRefresh true
                // and the next activation reads again.
                m_readConnectionCount = m_util.Obd.VehicleCommunicationManager.ConnectionCount;
            }
            catch (Exception exception)
            {
                // Errors that abort the whole read, such as I/O errors, cancellations or failures
                // after a disconnect, are shown through the error reporter instead of the banner.
                ErrorReporter.ShowError(exception, null);
            }
            finally
            {
                // Cleared before the display update is queued, so activation can start a new read
                // even while the UI is still updating.
                m_readInProgress = false;

                // Update display and indicate idle
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                {
                    try
                    {
                        try
                        {
                            // A failed read still calls this, with null, which clears Report and
                            // disables the report buttons; the inner finally restores the idle
                            // throbber and Read button even if displaying throws.
                            _DisplayReport(monitorStatusReport, true);
                        }
                        finally
                        {
                            m_throbberControl.Running = false;
                            _SetTextThrobberLabel(null);
                            m_readButton.Enabled = true;
                        }
                    }
                    catch (Exception exception)
                    {
                        _DisplayError(exception);
                    }
                }));
            }
        }

        /// <summary>
        /// Run a single read step; errors are shown while the vehicle stays connected.
        /// </summary>
        /// <param name="read">Read step.</param>
        private void _TryRead(Action read)
        {
            // I/O and cancellation errors are rethrown to abort the whole read; any other error
            // aborts it only when the vehicle has disconnected, otherwise it is shown on the
            // banner and the read continues with the next step.
            try
            {
                read();
            }
            catch (IOException)
            {
                throw;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception exception)
            {
                if (!m_util.Obd.VehicleCommunicationManager.Connected)
                {
                    throw;
                }
                m_util.ErrorBanner.DisplayError(exception);
            }
        }

        /// <summary>
        /// Write the given report as a page and show it in the browser.
        /// </summary>
        /// <param name="report">Report to show.</param>
        private void _GoToReportPage(MonitorStatusReport report)
        {
            ModuleInfo moduleInfo = null;
            // Uses the first readiness standard matching the current profile name, or passes null
            // when none matches.
            ModuleInfo[] moduleInfos = ReadinessStandards.FindByName(m_util.Toolbar.Profile.Name);
            if (moduleInfos != null && moduleInfos.Length != 0)
            {
                moduleInfo = moduleInfos[0];
            }

            Html.HtmlPage page = Html.ReportBuilder.Build(report, MainForm.AppTitle, this.CompanyName, moduleInfo);

            // The page is written to the shared temp file and the browser navigates to that file;
            // Export later copies it as it was last written.
            string tempFile = TempFilePath;
            using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(tempFile))
            {
                streamWriter.Write(page.ToHtml());
            }

            m_reportBrowser.ScriptErrorsSuppressed = true;
            // Navigation is asynchronous, so the page may still be loading when this method
            // returns.
            m_reportBrowser.Navigate(tempFile);
        }

        /// <summary>
        /// Process the event that the communications link is changing state.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Arguments for the communications link state change.</param>
        private void _communicationLinkStateHandler(object sender, DataChangedEventArgs args)
        {
            try
            {
                // While connected only Read is enabled, and while disconnected only the Open
                // button (m_printButton) is enabled, so opening a file and reading from the
                // vehicle are not offered together.
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                {
                    m_readButton.Enabled = args.IsConnected;
                    m_printButton.Enabled = !args.IsConnected;
                }));

                // Read status if the link connected while the control is visible.
                if (args.IsConnected)
                {
                    // Runs the request on the thread that raised the event, without checking
                    // NeedsRefresh or m_readInProgress.
                    if (m_userVisible)
                    {
                        RequestVehicleInformationHandler();
                    }
                }
                else
                {
                    // A disconnect clears the flag so that the next activation is not blocked by a
                    // read that can no longer finish.
                    m_readInProgress = false;
                }
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        void Button_saveReportToFile_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                using (WinForms.SaveFileDialog saveFileDialog = new WinForms.SaveFileDialog())
                {
                    // Start in the default directory the first time.
                    if (string.IsNullOrEmpty(m_initialDirectory))
                    {
                        m_initialDirectory = DefaultDirectory;
                    }

                    // The dialog starts in the last folder the user saved to or opened from,
                    // shared by Save and Open.
                    saveFileDialog.InitialDirectory = m_initialDirectory;
                    saveFileDialog.FileName = Strings.DefaultReport;
                    saveFileDialog.DefaultExt = FileExtension;
                    saveFileDialog.Filter = Filter;

                    var userAction = saveFileDialog.ShowDialog(this);

                    if (userAction == WinForms.DialogResult.OK)
                    {
                        _PerformSave(saveFileDialog.FileName);
                        // Remembered only after a confirmed save, so a cancelled dialog keeps the
                        // previous folder.
                        m_initialDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        void Button_exportData_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                using (WinForms.SaveFileDialog saveFileDialog = new WinForms.SaveFileDialog())
                {
                    saveFileDialog.FileName = Strings.DefaultReport;
                    // Uses the HTML filter and no initial directory, because the file written is
                    // the rendered page and not report data.
                    saveFileDialog.Filter = Strings.HtmlFilesFilter;

                    var userAction = saveFileDialog.ShowDialog(this);

                    if (userAction == WinForms.DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                        {
                            // An empty file name does nothing.
                            _PerformExport(saveFileDialog.FileName);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        void Button_loadData_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                using (WinForms.OpenFileDialog openFileDialog = new WinForms.OpenFileDialog())
                {
                    // Start in the default directory the first time.
                    if (string.IsNullOrEmpty(m_initialDirectory))
                    {
                        m_initialDirectory = DefaultDirectory;
                    }

                    openFileDialog.InitialDirectory = m_initialDirectory;
                    openFileDialog.FileName = Strings.DefaultReport;
                    openFileDialog.DefaultExt = FileExtension;
                    openFileDialog.Filter = Filter;

                    WinForms.DialogResult userAction = openFileDialog.ShowDialog(this);

                    if (userAction == WinForms.DialogResult.OK)
                    {
                        MonitorStatusReport readReport = _PerformOpen(openFileDialog.FileName);
                        // A report opened from a file is displayed with readFromVehicle false,
                        // which keeps Store disabled for it.
                        _DisplayReport(readReport, false);
                        m_initialDirectory = Path.GetDirectoryName(openFileDialog.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        void Button_printPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                // Both print actions work on the page currently loaded in the browser, not on
                // Report directly.
                m_reportBrowser.ShowPrintPreviewDialog();
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        void Button_print_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                m_reportBrowser.ShowPrintDialog();

            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        void Button_store_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                MonitorStatusReport readReport = Report;
                if (readReport != null)
                {
                    // The pattern is the default report name, a wildcard and the extension; it is
                    // passed to the data store with the serialized report.
                    if (_StoreReport(readReport, string.Format("{0}*.{1}", Strings.DefaultReport, FileExtension)))
                    {
                        MessageBox.Show(this, Strings.StoreDataSuccessText, Strings.StoreDataCaption, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, Strings.StoreDataFailedText, Strings.StoreDataCaption, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        void Button_load_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_util.ErrorBanner.ClearError();

                VehicleProfile vehicle = m_util.VehicleManager.SelectedVehicle;
                if (vehicle != null)
                {
                    // Lists only monitor status reports stored for the selected vehicle; with no
                    // vehicle selected the click does nothing.
                    List<StoredFile> storedFiles = VehicleDataStore.ListStored(vehicle, StoredDataKind.MonitorStatusReport);

                    using (DialogHost form = new DialogHost())
                    {
                        StoredFileSelector selector = new StoredFileSelector();
                        selector.Initialize(m_util.ErrorBanner, vehicle, storedFiles, global::App.Localization.Images.BitmapImage046);
                        form.SetContent(selector);

                        if (form.ShowDialog(this) == WinForms.DialogResult.OK)
                        {
                            StoredFile selectedFile = selector.SelectedFile;
                            if (selectedFile != null)
                            {
                                // A null selection after OK displays nothing; a chosen file is
                                // opened and shown as not read from the vehicle.
                                _DisplayReport(_PerformOpen(VehicleDataStore.GetPath(selectedFile)), false);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        private void _SelectedVehicleChangedHandler(object sender, EventArgs args)
        {
            // The vehicle change event may arrive off the UI thread, so the button update is
            // marshalled.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(_RefreshButtons));
        }

        private void _RefreshButtons()
        {
            try
            {
                UpdateButtons();
            }
            catch (Exception exception)
            {
                _DisplayError(exception);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Display an error.
        /// </summary>
        /// <param name="exception">Exception to be displayed on the control.</param>
        private void _DisplayError(Exception exception)
        {
            // All handlers report through the context's error banner, which each button click
            // clears first.
            this.m_util.ErrorBanner.DisplayError(exception);
        }

        /// <summary>
        /// Save the current monitor status report to file
        /// </summary>
        /// <param name="fileName">File name.</param>
        private void _PerformSave(string fileName)
        {
            MonitorStatusReport monitorStatusReport = Report;

            // Save Report data
            if (monitorStatusReport != null)
            {
                // FileMode.Create replaces any existing file; with no report nothing is written,
                // although the file has already been chosen.
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                {
                    monitorStatusReport.WriteReport(fileStream);
                }
            }
        }

        /// <summary>
        /// Export the current monitor status report to file
        /// </summary>
        /// <param name="fileName">File name.</param>
        private void _PerformExport(string fileName)
        {
            // Copies the last rendered page and overwrites the target; it does not re-render from
            // Report.
            File.Copy(TempFilePath, fileName, true);
        }

        /// <summary>
        /// Open a monitor status report from given file.
        /// </summary>
        /// <param name="fileName">File name.</param>
        private MonitorStatusReport _PerformOpen(string fileName)
        {
            // The stream is closed when the report has been read, whether reading succeeds or
            // throws.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return _PerformOpen(fileStream);
            }
        }

        /// <summary>
        /// Open a monitor status report from given readable open stream.
        /// </summary>
        /// <param name="readableStream">Readable open stream of data to be read.</param>
        private MonitorStatusReport _PerformOpen(Stream readableStream)
        {
            // The current unit settings are passed to Open together with the stream.
            return MonitorStatusReport.Open(readableStream, m_util.Obd.UnitSettings.Current);
        }

        /// <summary>
        /// Generate text in the throbber label.
        /// </summary>
        /// <param name="text">String to place in the throbber label.</param>
        private void _SetTextThrobberLabel(string text)
        {
            // Safe to call from any thread, because the update is always marshalled to the UI
            // thread.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                try
                {
                    if (!string.IsNullOrEmpty(text))
                    {
                        m_throbberLabel.Visible = true;
                        m_throbberLabel.Text = text;
                        m_throbberLabel.ToolTipText = text;
                    }
                    else
                    {
                        // Null or empty text hides the label and clears its image, which is the
                        // idle state after a read.
                        m_throbberLabel.Visible = false;
                        _SetLogoImage(null);
                    }
                }
                catch (Exception exception)
                {
                    _DisplayError(exception);
                }
            }));
        }

        /// <summary>
        /// Set the image shown in the throbber label.
        /// </summary>
        /// <param name="logoImage">Image to show.</param>
        private void _SetLogoImage(Image logoImage)
        {
            // Also the callback the image cycler uses for each animation frame.
            m_throbberLabel.Image = logoImage;
        }

        /// <summary>
        /// Present the given monitor status report to the user.
        /// </summary>
        /// <param name="report">Given report for user presentation.</param>
        /// <param name="readFromVehicle">true, if the report was read from the connected vehicle.</param>
        private void _DisplayReport(MonitorStatusReport report, bool readFromVehicle)
        {
            // The flag is set before Report, because the Report setter queues UpdateButtons, which
            // reads it.
            m_reportAvailable = readFromVehicle;
            Report = report;
            _GoToReportPage(report);
        }

        /// <summary>
        /// Store the monitor status report with the vehicle it was read from.
        /// </summary>
        /// <param name="report">Monitor status report.</param>
        /// <param name="filePattern">File pattern.</param>
        /// <returns>True, if the report was stored, otherwise false.</returns>
        private bool _StoreReport(MonitorStatusReport report, string filePattern)
        {
            bool stored = false;

            // The report is stored only under a known vehicle profile whose VIN matches the
            // report's; otherwise this returns false and the user sees the failure message.
            VehicleProfile vehicle = VehicleDataStore.FindByVin(report.Vin);
            if (vehicle != null)
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    report.WriteReport(memStream);
                    // The report is serialized into memory first and handed to the data store as a
                    // stream.
                    VehicleDataStore.Store(vehicle, StoredDataKind.MonitorStatusReport, filePattern, memStream);
                    stored = true;
                }
            }

            return stored;
        }

        /// <summary>
        /// Update the buttons that depend on the report.
        /// </summary>
        private void _UpdateReportButtons()
        {
            // Save, Export, Print and Print Preview all follow the same rule: enabled exactly when
            // a report is set.
            m_saveButton.Enabled = m_monitorStatusReport != null;
            m_exportButton.Enabled = m_saveButton.Enabled;
            m_printReportButton.Enabled = m_saveButton.Enabled;
            m_printPreviewButton.Enabled = m_saveButton.Enabled;
            UpdateButtons();
        }

        /// <summary>
        /// Update button state.
        /// </summary>
        private void UpdateButtons()
        {
            // Is there a selected vehicle to store to or load from
            bool canStore = (this.m_util.VehicleManager.SelectedVehicle != null);
            MonitorStatusReport report = Report;
            // Store needs a selected vehicle, a report read from the vehicle and a matching VIN; a
            // report opened from a file, or one read from another vehicle, cannot be stored.
            m_storeButton.Enabled = (canStore && report != null && this.m_reportAvailable && report.Vin.Equals(this.m_util.VehicleManager.SelectedVehicle.Vin));

            // Loading depends only on a vehicle being selected.
            m_loadButton.Enabled = canStore;
        }

        #endregion

        #region Form designer methods

        /// <summary>
        /// Releases the designer component container when there is one, then disposes the control
        /// and its children through the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_components != null))
            {
                m_components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form designer generated code.
        /// </summary>
        private void m_InitializeComponent()
        {
            this.m_reportContainer = new System.Windows.Forms.ToolStripContainer();
            this.m_reportBrowser = new WinForms.WebBrowser();
            this.m_mainMenuToolStrip = new WinForms.ToolStrip();
            this.m_saveButton = new WinForms.ToolStripButton();
            this.m_printButton = new WinForms.ToolStripButton();
            this.m_exportButton = new WinForms.ToolStripButton();
            this.m_printToolStripSeparator3 = new WinForms.ToolStripSeparator();
            this.m_printPreviewButton = new WinForms.ToolStripButton();
            this.m_printReportButton = new WinForms.ToolStripButton();
            this.m_printToolStripSeparator2 = new WinForms.ToolStripSeparator();
            this.m_storeButton = new WinForms.ToolStripButton();
            this.m_loadButton = new WinForms.ToolStripButton();
            this.m_vehicleInformationReadToolStripSeparator = new WinForms.ToolStripSeparator();
            this.m_readButton = new WinForms.ToolStripButton();
            this.m_printToolStripSeparator1 = new WinForms.ToolStripSeparator();
            this.m_throbberLabel = new WinForms.ToolStripLabel();
            this.m_reportContainer.ContentPanel.SuspendLayout();
            this.m_reportContainer.TopToolStripPanel.SuspendLayout();
            this.m_reportContainer.SuspendLayout();
            this.m_mainMenuToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_reportContainer
            // 
            this.m_reportContainer.ContentPanel.Controls.Add(this.m_reportBrowser);
            this.m_reportContainer.ContentPanel.Size = new System.Drawing.Size(764, 282);
            this.m_reportContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_reportContainer.Location = new System.Drawing.Point(0, 0);
            this.m_reportContainer.Name = "m_reportContainer";
            this.m_reportContainer.Size = new System.Drawing.Size(764, 321);
            this.m_reportContainer.TabIndex = 0;
            this.m_reportContainer.TopToolStripPanel.Controls.Add(this.m_mainMenuToolStrip);
            // 
            // m_reportBrowser
            // 
            this.m_reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_reportBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_reportBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_reportBrowser.Name = "m_reportBrowser";
            this.m_reportBrowser.Size = new System.Drawing.Size(764, 282);
            this.m_reportBrowser.TabIndex = 0;
            // 
            // m_mainMenuToolStrip
            // 
            this.m_mainMenuToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_mainMenuToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.m_mainMenuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_saveButton,
            this.m_printButton,
            this.m_exportButton,
            this.m_printToolStripSeparator3,
            this.m_printPreviewButton,
            this.m_printReportButton,
            this.m_printToolStripSeparator2,
            this.m_storeButton,
            this.m_loadButton,
            this.m_vehicleInformationReadToolStripSeparator,
            this.m_readButton,
            this.m_printToolStripSeparator1,
            this.m_throbberLabel});
            this.m_mainMenuToolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_mainMenuToolStrip.Name = "mainMenuToolStrip";
            this.m_mainMenuToolStrip.Size = new System.Drawing.Size(764, 39);
            this.m_mainMenuToolStrip.Stretch = true;
            this.m_mainMenuToolStrip.TabIndex = 0;
            // 
            // m_saveButton
            // 
            this.m_saveButton.Enabled = false;
            this.m_saveButton.Image = global::App.Localization.Images.BitmapImage147;
            this.m_saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_saveButton.Name = "m_saveButton";
            this.m_saveButton.Size = new System.Drawing.Size(67, 36);
            this.m_saveButton.Text = "Save";
            this.m_saveButton.Click += new System.EventHandler(this.Button_saveReportToFile_Click);
            // 
            // m_printButton
            // 
            this.m_printButton.Image = global::App.Localization.Images.BitmapImage108;
            this.m_printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_printButton.Name = "m_printButton";
            this.m_printButton.Size = new System.Drawing.Size(72, 36);
            this.m_printButton.Text = "Open";
            this.m_printButton.Click += new System.EventHandler(this.Button_loadData_Click);
            // 
            // m_exportButton
            // 
            this.m_exportButton.Enabled = false;
            this.m_exportButton.Image = global::App.Localization.Images.BitmapImage065;
            this.m_exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_exportButton.Name = "m_exportButton";
            this.m_exportButton.Size = new System.Drawing.Size(76, 36);
            this.m_exportButton.Text = "Export";
            this.m_exportButton.Click += new System.EventHandler(this.Button_exportData_Click);
            // 
            // m_printToolStripSeparator3
            // 
            this.m_printToolStripSeparator3.Name = "m_printToolStripSeparator3";
            this.m_printToolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // m_printPreviewButton
            // 
            this.m_printPreviewButton.Enabled = false;
            this.m_printPreviewButton.Image = global::App.Localization.Images.BitmapImage131;
            this.m_printPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_printPreviewButton.Name = "m_printPreviewButton";
            this.m_printPreviewButton.Size = new System.Drawing.Size(112, 36);
            this.m_printPreviewButton.Text = "Print Preview";
            this.m_printPreviewButton.Click += new System.EventHandler(this.Button_printPreview_Click);
            // 
            // m_printReportButton
            // 
            this.m_printReportButton.Enabled = false;
            this.m_printReportButton.Image = global::App.Localization.Images.BitmapImage130;
            this.m_printReportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_printReportButton.Name = "m_printReportButton";
            this.m_printReportButton.Size = new System.Drawing.Size(68, 36);
            this.m_printReportButton.Text = "Print";
            this.m_printReportButton.Click += new System.EventHandler(this.Button_print_Click);
            // 
            // m_printToolStripSeparator2
            // 
            this.m_printToolStripSeparator2.Name = "m_printToolStripSeparator2";
            this.m_printToolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // m_storeButton
            // 
            this.m_storeButton.Enabled = false;
            this.m_storeButton.Image = global::App.Localization.Images.BitmapImage160;
            this.m_storeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_storeButton.Name = "m_storeButton";
            this.m_storeButton.Size = new System.Drawing.Size(70, 36);
            this.m_storeButton.Text = "Store";
            this.m_storeButton.Click += new System.EventHandler(this.Button_store_Click);
            // 
            // m_loadButton
            // 
            this.m_loadButton.Enabled = false;
            this.m_loadButton.Image = global::App.Localization.Images.BitmapImage087;
            this.m_loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_loadButton.Name = "m_loadButton";
            this.m_loadButton.Size = new System.Drawing.Size(69, 36);
            this.m_loadButton.Text = "Load...";
            this.m_loadButton.Click += new System.EventHandler(this.Button_load_Click);
            // 
            // m_vehicleInformationReadToolStripSeparator
            // 
            this.m_vehicleInformationReadToolStripSeparator.Name = "m_vehicleInformationReadToolStripSeparator";
            this.m_vehicleInformationReadToolStripSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // m_readButton
            // 
            this.m_readButton.Enabled = false;
            this.m_readButton.Image = global::App.Localization.Images.BitmapImage140;
            this.m_readButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_readButton.Name = "m_readButton";
            this.m_readButton.Size = new System.Drawing.Size(82, 36);
            this.m_readButton.Text = "Refresh";
            this.m_readButton.Click += new System.EventHandler(this.Button_read_Click);
            // 
            // m_printToolStripSeparator1
            // 
            this.m_printToolStripSeparator1.Name = "m_printToolStripSeparator1";
            this.m_printToolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // m_throbberLabel
            // 
            this.m_throbberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.m_throbberLabel.Name = "m_throbberLabel";
            this.m_throbberLabel.Size = new System.Drawing.Size(0, 36);
            // 
            // MonitorReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_reportContainer);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MonitorStatusReportViewer";
            this.Size = new System.Drawing.Size(764, 321);
            this.m_reportContainer.ContentPanel.ResumeLayout(false);
            this.m_reportContainer.TopToolStripPanel.ResumeLayout(false);
            this.m_reportContainer.TopToolStripPanel.PerformLayout();
            this.m_reportContainer.ResumeLayout(false);
            this.m_reportContainer.PerformLayout();
            this.m_mainMenuToolStrip.ResumeLayout(false);
            this.m_mainMenuToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs once before first use; the filter string receives the extension as its format
        /// argument.
        /// </summary>
        static MonitorReportControl()
        {
            FileExtension = Strings.DefaultReportExtension;
            Filter = string.Format(Strings.DefaultReportFilter, FileExtension);
            // Clearing the cached path makes TempFilePath build it on first access.
            s_tempFile = null;
        }

        #endregion
    }
}
