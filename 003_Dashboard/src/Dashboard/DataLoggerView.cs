/*
 * Hosts the logging screen: it records live data to a datalog, plays back saved log files and
 * keeps the list of items to log. The constructor fills the option combo boxes, and Attach must
 * run next, because it wires in the shared context, preferences, ECU connection and PID monitor
 * that nearly every handler reads. Toolbar clicks and control changes write straight into the
 * shared preferences; StartLoggingIfNecessary and StopLoggingDatalogIfNecessary own the single
 * recorder held in currentDatalog. Player and connection events can arrive off the UI thread, so
 * their button updates are sent through UiDispatcher.InvokeOnUi. The nested LogItemRow turns each
 * logged item into the Name, Module, Units and PID columns of the grid.
 */
using WelmeBex.Resources;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Dashboard
{
    public partial class DataLoggerView : System.Windows.Forms.UserControl, WelmeBex.Resources.IApplyResources
    {
        /// <summary>
        /// Set by Attach and null before it, so any handler that touches the context, preferences
        /// or monitor only works once Attach has run.
        /// </summary>
        private IAppContext context;
        /// <summary>
        /// Folder shown in txtCsvFilePath; it is kept in step with Notifications.SortColumn by both
        /// Attach and btnBrowseFiles_Click.
        /// </summary>
        private string logPath;
        /// <summary>
        /// Created on first use by ImportLogFile and then kept, so the folder last opened is
        /// remembered between imports.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private PreferenceStore preferences;
        private Core.EcuSelectionModel scannerService;
        private HostEvents.IPidMonitor protocolTranslator;
        /// <summary>
        /// Non-null from the first start of a recording until StopLoggingDatalogIfNecessary clears
        /// it; it can be non-null while not logging, in which case the next start reuses it.
        /// </summary>
        private Logging.DatalogRecorder currentDatalog;
        /// <summary>
        /// Filled once by the static constructor and used by Attach when no usable saved folder
        /// exists.
        /// </summary>
        private static readonly string DefaultLogFolderName;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStripLogging;
        private System.Windows.Forms.ToolStripButton btnRecord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton btnPlay;
        private System.Windows.Forms.ToolStripButton btnFastForward;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.TextBox txtCsvFilePath;
        private System.Windows.Forms.Label lblCsvFilePath;
        private System.Windows.Forms.Button btnBrowseFiles;
        private System.Windows.Forms.TableLayoutPanel layoutRecordingSettings;
        private System.Windows.Forms.TableLayoutPanel layoutLogType;
        private System.Windows.Forms.RadioButton rbtnDataLog;
        private System.Windows.Forms.RadioButton rbtnCsv;
        private System.Windows.Forms.RadioButton rbtnDataAndCsv;
        private System.Windows.Forms.ToolStripButton btnPause;
        private System.Windows.Forms.Label lblSelectItemsToLog;
        private System.Windows.Forms.Label lblRecordingSettingsCaption;
        private System.Windows.Forms.TableLayoutPanel layoutRecordingOptions;
        private System.Windows.Forms.Label lblLoggingTrigger;
        private System.Windows.Forms.ComboBox cboLoggingTrigger;
        private System.Windows.Forms.Label lblSaveDatetime;
        private System.Windows.Forms.ComboBox cboSaveDatetime;
        private System.Windows.Forms.Label lblCsvSettingsCaption;
        private System.Windows.Forms.TableLayoutPanel layoutCsvSettings;
        private System.Windows.Forms.TableLayoutPanel layoutCsvFilePath;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.ComboBox cboTimeFormat;
        private System.Windows.Forms.TableLayoutPanel layoutLoggedDataItems;
        private PidSelection.PidSelectorDialog pidSelector;
        private System.Windows.Forms.DataGridView gridLoggedItems;
        private System.Windows.Forms.BindingSource loggedItemsBindingSource;
        private System.Windows.Forms.TableLayoutPanel layoutAddRemoveItemButtons;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnRemoveItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModule;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnits;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPid;
        private System.Windows.Forms.Label lblNumberOfDecimals;
        private System.Windows.Forms.ComboBox cboNumberOfDecimals;

        public DataLoggerView()
        {
            // Each combo gets its items in the same order as the array its handler later indexes,
            // so SelectedIndex i always stands for array element i.
            InitializeComponent();

            cboLoggingTrigger.Items.Clear();
            foreach (Session.ItemLayout loggingTrigger in LoggingTriggers)
            {
                cboLoggingTrigger.Items.Add(ResourceUtilities.GetDescription(loggingTrigger));
            }

            cboSaveDatetime.Items.Clear();
            foreach (Session.IconSize csvDatalogSaveDatetime in CsvDatalogSaveDatetimes)
            {
                cboSaveDatetime.Items.Add(ResourceUtilities.GetDescription(csvDatalogSaveDatetime));
            }

            cboTimeFormat.Items.Clear();
            foreach (Session.LogFormatSettings.TimeFormat timeFormat in TimeFormats)
            {
                cboTimeFormat.Items.Add(ResourceUtilities.GetDescription(timeFormat));
            }
            cboNumberOfDecimals.Items.Clear();
            foreach (Session.LogFormatSettings.NumberOfDecimals numberOfDecimals in NumberOfDecimalsArray)
            {
                cboNumberOfDecimals.Items.Add(ResourceUtilities.GetDescription(numberOfDecimals));
            }
            ApplyResourceStrings();
        }

        /// <summary>
        /// True only while a recorder exists and reports that it is logging; a recorder kept after
        /// a failed or finished run reads as not running.
        /// </summary>
        internal bool IsRunning
        {
            get
            {
                // The field is read once into a local, so the null test and the IsLogging call act
                // on the same object even if another call clears the field in between.
                var currentDatalog = this.currentDatalog;

                return (currentDatalog != null) && currentDatalog.IsLogging();
            }
        }

        /// <summary>
        /// Only these two triggers are offered, in this order; the list is rebuilt on each read, so
        /// IndexOf and indexing always see the same order.
        /// </summary>
        private Session.ItemLayout[] LoggingTriggers
        {
            get
            {
                return new Session.ItemLayout[]
                {
                    Session.ItemLayout.Manual,
                    Session.ItemLayout.OnDtc
                };
            }
        }

        private Session.IconSize[] CsvDatalogSaveDatetimes
        {
            get
            {
                // Enum.GetValues returns the values sorted by their numeric value, which fixes the
                // order of the combo items and of index lookups.
                return (Session.IconSize[])Enum.GetValues(typeof(Session.IconSize));
            }
        }

        private Session.LogFormatSettings.TimeFormat[] TimeFormats
        {
            get
            {
                return (Session.LogFormatSettings.TimeFormat[])Enum.GetValues(typeof(Session.LogFormatSettings.TimeFormat));
            }
        }

        private Session.LogFormatSettings.NumberOfDecimals[] NumberOfDecimalsArray
        {
            get
            {
                return (Session.LogFormatSettings.NumberOfDecimals[])Enum.GetValues(typeof(Session.LogFormatSettings.NumberOfDecimals));
            }
        }

        /// <summary>
        /// Reads saved settings into the controls, loads the logged items and subscribes to player,
        /// connection, navigation and exit events.
        /// </summary>
        public void Attach(IAppContext data)
        {
            context = data;
            preferences = data.Toolbar;
            scannerService = data.Obd;
            protocolTranslator = data.PidMonitor;

            // Path
            if (!string.IsNullOrEmpty(context.Toolbar.Notifications.SortColumn) && System.IO.Directory.Exists(context.Toolbar.Notifications.SortColumn))
            {
                logPath = context.Toolbar.Notifications.SortColumn;
            }
            else
            {
                logPath = System.IO.Path.Combine(context.ThemeName, DefaultLogFolderName);

                try
                {
                    HostEvents.DirectoryHelper.EnsureDirectoryExists(logPath);
                }
                catch (Exception error)
                {
                    // A failure to create the default folder is shown in the banner, but the path
                    // is still stored and displayed.
                    DisplayError(error);
                }
                context.Toolbar.Notifications.SortColumn = logPath;
            }
            UpdatePath();
            switch (preferences.Notifications.SortOrder)
            {
                case ExportFormat.Datalog:
                // Any SortOrder value other than Csv or All falls back to the data log radio.
                default:
                    rbtnDataLog.Checked = true;
                    break;
                case ExportFormat.Csv:
                    rbtnCsv.Checked = true;
                    break;
                case ExportFormat.All:
                    rbtnDataAndCsv.Checked = true;
                    break;
            }
            // Setting a radio above raises the CheckedChanged handlers, but this call makes sure
            // the CSV panel is enabled to match even when no radio changed.
            OnCheckedChanged();
            btnPlay.Enabled = !scannerService.GetConnection().IsConnected();
            // Setting Checked in code does not raise Click, so this restores the button state
            // without starting or stopping a recording.
            btnRecord.Checked = preferences.Notifications.AutoRefresh;
            // IndexOf gives -1 for a value not in the list, and -1 leaves the combo with no
            // selection. Setting the index raises SelectedIndexChanged, which writes the value
            // back and sets whether cboSaveDatetime is enabled.
            cboLoggingTrigger.SelectedIndex = LoggingTriggers.ToList().IndexOf(preferences.Notifications.Layout);
            cboSaveDatetime.SelectedIndex = CsvDatalogSaveDatetimes.ToList().IndexOf(preferences.Notifications.IconDimension);
            // When the time format is set, cboNumberOfDecimals still has index -1, so
            // UpdateSampleTime writes nothing; the next line's handler then sees both indexes and
            // writes the format settings once.
            cboTimeFormat.SelectedIndex = TimeFormats.ToList().IndexOf(context.Preferences.GetFormat().GetTimeFormat());
            cboNumberOfDecimals.SelectedIndex = NumberOfDecimalsArray.ToList().IndexOf(context.Preferences.GetFormat().GetNumberOfDecimals());
            // Applies the saved recording state: while recording is on, the log type, item list
            // and folder button are locked.
            UpdateSampleTimeControls();

            pidSelector.LoadSession(data, true);
            pidSelector.HidePidPluginsTab();
            pidSelector.PidChosen += new System.EventHandler<PidSelection.PidEventArgs>(PidSelector_PidChosen);

            // Logged items
            foreach (HostEvents.DataMapping item in context.Preferences.GetItems())
            {
                // Each stored item becomes a grid row; the preferences item list and the binding
                // source are kept in step by the add and remove handlers.
                AddLoggedItem(new LogItemRow(item, scannerService));
            }

            protocolTranslator.GetPlayer().SequenceChanged += new System.EventHandler<HostEvents.StateEventArgs>(Player_SequenceChanged);
            scannerService.GetConnection().ConnectionChanged += new System.EventHandler<Core.DataChangedEventArgs>(ScannerService_ConnectionChanged);
            context.Navigation.ModuleAboutToComplete += new System.EventHandler(Page_ModuleAboutToComplete);
            Core.ItemCatalog.AddApplicationExitHandler(new System.EventHandler(Application_ApplicationExit));
        }

        public void ApplyResourceStrings()
        {
            lblSelectItemsToLog.Text = WelmeBex.Resources.General.Strings.SelectItemsToLogText;
            lblCsvFilePath.Text = WelmeBex.Resources.General.Strings.CsvLogFilePathText;

            rbtnDataLog.Text = WelmeBex.Resources.General.Strings.DataLogRecordingText;
            rbtnCsv.Text = WelmeBex.Resources.General.Strings.CsvRecordingText;
            rbtnDataAndCsv.Text = WelmeBex.Resources.General.Strings.AllText;

            btnRecord.Text = WelmeBex.Resources.General.Strings.RecordText;
            btnPlay.Text = WelmeBex.Resources.General.Strings.PlayText;
            btnPause.Text = WelmeBex.Resources.General.Strings.PauseText;
            btnFastForward.Text = WelmeBex.Resources.General.Strings.FastForwardText;
            btnStop.Text = WelmeBex.Resources.General.Strings.StopText;
            lblLoggingTrigger.Text = WelmeBex.Resources.General.Strings.LoggingTriggerText;
            lblSaveDatetime.Text = WelmeBex.Resources.General.Strings.SampleTimeText;
            lblTimeFormat.Text = WelmeBex.Resources.General.Strings.TimeFormatText;
            lblNumberOfDecimals.Text = WelmeBex.Resources.General.Strings.NumberOfDecimalsText;
        }

        /// <summary>
        /// Stops only the recorder and drops any error. The AutoRefresh preference and the Record
        /// button keep their state.
        /// </summary>
        public void TryStopRecording()
        {
            try
            {
                StopLoggingDatalogIfNecessary();
            }
            catch
            {
                // Ignore any error.
            }
        }

        /// <summary>
        /// Each read creates the Logs folder under ThemeName if needed and builds a new file name
        /// from the current time and the datalog extension, using the format read through
        /// PayloadLoader.
        /// </summary>
        private string DatalogFilePath
        {
            get
            {
                var base2 = System.IO.Path.Combine(context.ThemeName, "Logs");
                HostEvents.DirectoryHelper.EnsureDirectoryExists(base2);

                return System.IO.Path.Combine(base2, string.Format(global::App.PayloadLoader.ReadText56392Len46(), HostEvents.DirectoryHelper.FormatFileTimestamp(DateTime.Now), Logging.DatalogRecorder.FileExtension));
            }
        }

        private void DisplayError(Exception error)
        {
            context.ErrorBanner.DisplayError(error);
        }

        private void UpdatePath()
        {
            txtCsvFilePath.Text = logPath;
        }

        /// <summary>
        /// Reads all three radios rather than the sender, so each radio's CheckedChanged handler
        /// can call it alone; with neither CSV nor Both checked, the result is Datalog.
        /// </summary>
        private void UpdateLogType()
        {
            if (rbtnCsv.Checked)
            {
                preferences.Notifications.SortOrder = ExportFormat.Csv;
            }
            else if (rbtnDataAndCsv.Checked)
            {
                preferences.Notifications.SortOrder = ExportFormat.All;
            }
            else
            {
                preferences.Notifications.SortOrder = ExportFormat.Datalog;
            }
        }

        private void OnCheckedChanged()
        {
            // The CSV settings panel is enabled only for the Csv and All formats.
            layoutCsvSettings.Enabled = (preferences.Notifications.SortOrder == ExportFormat.All) || (preferences.Notifications.SortOrder == ExportFormat.Csv);
        }

        /// <summary>
        /// Returns with no prompt while the player is playing or the ECU is connected, which
        /// matches btnPlay being disabled during a connection.
        /// </summary>
        public void ImportLogFile(System.Windows.Forms.IWin32Window window, string basePath)
        {
            if ((protocolTranslator.GetPlayer().IsPlaying()) || (scannerService.GetConnection().IsConnected()))
            {
                return;
            }

            if (openFileDialog == null)
            {
                openFileDialog = new System.Windows.Forms.OpenFileDialog();

                openFileDialog.DefaultExt = Core.LogFile.FileExtension;
                openFileDialog.Filter = string.Format(global::App.PayloadLoader.ReadLogFileFilter(), Logging.DatalogRecorder.FileExtension, Core.LogFile.FileExtension, Core.LogFile.AlternateExtension);
                // Log files start in basePath\Logs; btnPlay passes ThemeName, the same base that
                // DatalogFilePath records into.
                openFileDialog.InitialDirectory = System.IO.Path.Combine(basePath, "Logs");
            }
            if (openFileDialog.ShowDialog(window) == System.Windows.Forms.DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;

                // Later imports open in the folder of the file just chosen.
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(filePath);

                // A file that needs conversion is played only if the user agrees; answering No
                // returns without playing anything.
                if (protocolTranslator.GetPlayer().RequiresConversion(filePath))
                {
                    if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, global::App.PayloadLoader.ReadConvertLogPrompt(), global::App.PayloadLoader.ReadConvertLogCaption(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    {
                        // The converted copy keeps the folder and base name and takes the datalog
                        // extension, for example run.old becomes run with
                        // DatalogRecorder.FileExtension.
                        string convertedFilePath = System.IO.Path.ChangeExtension(filePath, Logging.DatalogRecorder.FileExtension);

                        protocolTranslator.GetPlayer().Convert(filePath, convertedFilePath);

                        // The source file is renamed by appending a suffix to its full name.
                        // File.Move throws if that name already exists, and the exception reaches
                        // the caller after the conversion has been written.
                        System.IO.File.Move(filePath, string.Concat(filePath, global::App.PayloadLoader.ReadText76262Len8()));
                        System.Windows.Forms.MessageBox.Show(this, global::App.PayloadLoader.ReadText47698Len144(), global::App.PayloadLoader.ReadText43920Len40(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        protocolTranslator.GetPlayer().Play(convertedFilePath);
                        return;
                    }

                    return;
                }

                protocolTranslator.GetPlayer().Play(filePath);
            }
        }

        /// <summary>
        /// Recording locks the log type, the item editor and the folder button so they cannot
        /// change mid-recording.
        /// </summary>
        private void UpdateSampleTimeControls()
        {
            layoutLogType.Enabled = !preferences.Notifications.AutoRefresh;
            layoutLoggedDataItems.Enabled = !preferences.Notifications.AutoRefresh;
            btnBrowseFiles.Enabled = !preferences.Notifications.AutoRefresh;
        }

        private void StartLoggingIfNecessary()
        {
            // Starts only when all five hold: Record is on, the format includes a datalog (Datalog
            // or All, not Csv alone), the ECU is connected, nothing is running and at least one
            // item is selected. Otherwise nothing happens, and a later connect or Record click
            // tries again.
            if ((preferences.Notifications.AutoRefresh) && ((preferences.Notifications.SortOrder == ExportFormat.Datalog) || (preferences.Notifications.SortOrder == ExportFormat.All)) && (scannerService.GetConnection().IsConnected()) && (!IsRunning) && (context.Preferences.GetItems().Any()))
            {
                // A kept recorder is reused. LogError is hooked only when a new one is made, so
                // the handler is never attached twice to the same recorder.
                var datalog = currentDatalog ?? new Logging.DatalogRecorder(scannerService, protocolTranslator, context.Preferences);

                if (currentDatalog == null)
                {
                    datalog.LogError += new System.EventHandler<HostEvents.LogErrorEventArgs>(Datalog_LogError);
                }

                currentDatalog = datalog;
                // DatalogFilePath is read here, so each start writes to a new time-stamped file.
                datalog.Start(DatalogFilePath);
            }
        }

        private void StopLoggingDatalogIfNecessary()
        {
            var datalog = currentDatalog;
            if (datalog != null)
            {
                // The value 1000 is passed to Stop as given.
                datalog.Stop(1000);
                // A new delegate for the same method and target removes the handler added at
                // start, since delegates compare by target and method.
                datalog.LogError -= new System.EventHandler<HostEvents.LogErrorEventArgs>(Datalog_LogError);
                // Clearing the field makes the next start build a new recorder.
                currentDatalog = null;
            }
        }

        private void AddLoggedItem(LogItemRow item)
        {
            loggedItemsBindingSource.Add(item);
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            try
            {
                context.ErrorBanner.ClearError();
                // btnRecord uses CheckOnClick, so Checked already holds the new state here. If
                // there are no items, the preference is left unchanged, nothing starts and the
                // button is released again.
                if ((btnRecord.Checked) && (!context.Preferences.GetItems().Any()))
                {
                    System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.YouMustSelectAtLeastOneItemToLogText, WelmeBex.Resources.General.Strings.ErrorCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    btnRecord.Checked = false;
                }
                else
                {
                    // AutoRefresh is written first because StartLoggingIfNecessary and
                    // UpdateSampleTimeControls both read it.
                    preferences.Notifications.AutoRefresh = btnRecord.Checked;
                    if (!btnRecord.Checked)
                    {
                        StopLoggingDatalogIfNecessary();
                    }
                    UpdateSampleTimeControls();
                    StartLoggingIfNecessary();
                    // A CSV log's items are requested while recording, and the log ends with it.
                    protocolTranslator.UpdateSubscriptions();
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            try
            {
                context.ErrorBanner.ClearError();
                // Play resumes a paused playback; otherwise it clears fast-forward and opens a new
                // file, so a new playback starts at normal speed.
                if (protocolTranslator.GetPlayer().GetState() == HostEvents.PlaybackState.Paused)
                {
                    protocolTranslator.GetPlayer().Resume();
                }
                else
                {
                    btnFastForward.Checked = false;
                    ImportLogFile(this, context.ThemeName);
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            try
            {
                context.ErrorBanner.ClearError();
                protocolTranslator.GetPlayer().Pause();
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void btnFastForward_Click(object sender, EventArgs e)
        {
            try
            {
                context.ErrorBanner.ClearError();
                // btnFastForward uses CheckOnClick, so Checked already holds the new state and is
                // passed straight to the player.
                protocolTranslator.GetPlayer().SetFastForward(btnFastForward.Checked);
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                context.ErrorBanner.ClearError();
                protocolTranslator.GetPlayer().Stop();
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void Player_SequenceChanged(object sender, HostEvents.StateEventArgs e)
        {
            // The player decides which buttons are usable for the new state and returns five flags
            // by reference; the update runs on the UI thread because the event may be raised
            // elsewhere.
            System.Windows.Forms.MethodInvoker updateButtons = () =>
            {
                bool canRecord = default, canStop = default, canPlay = default, canPause = default, canFastForward = default;
                try
                {
                    protocolTranslator.GetPlayer().GetButtonStates(e.GetState(), ref canRecord, ref canStop, ref canPlay, ref canPause, ref canFastForward);

                    btnRecord.Enabled = canRecord;
                    btnPlay.Enabled = canPlay;
                    btnStop.Enabled = canStop;
                    btnFastForward.Enabled = canFastForward;
                    btnPause.Enabled = canPause;
                    if (e.GetState() == HostEvents.PlaybackState.Stopped)
                    {
                        // Releasing fast-forward on stop keeps the button in line with a player
                        // that will start the next file at normal speed.
                        btnFastForward.Checked = false;
                    }
                }
                catch (Exception error)
                {
                    DisplayError(error);
                }
            };
            Dispatch.UiDispatcher.InvokeOnUi(this, updateButtons);
        }

        /// <summary>
        /// A new connection may start a pending recording, and the PID list is reloaded on connect
        /// and on disconnect.
        /// </summary>
        private void ScannerService_ConnectionChanged(object sender, Core.DataChangedEventArgs e)
        {
            try
            {
                if (e.IsConnected)
                {
                    StartLoggingIfNecessary();
                }

                pidSelector.ReloadPids();
            }
            catch (Exception error)
            {
                DisplayError(error);
            }

            System.Windows.Forms.MethodInvoker updatePlay = () =>
            {
                try
                {
                    // Play is disabled while connected because ImportLogFile refuses to run during
                    // a connection.
                    btnPlay.Enabled = !e.IsConnected;
                }
                catch (Exception error)
                {
                    DisplayError(error);
                }
            };
            Dispatch.UiDispatcher.InvokeOnUi(this, updatePlay);
        }

        private void Page_ModuleAboutToComplete(object sender, EventArgs e)
        {
            // Sent to the UI thread because the rebuild touches the selector's controls.
            Dispatch.UiDispatcher.InvokeOnUi(this, new System.Windows.Forms.MethodInvoker(UpdateLoggedDataItemFromAvailableList));
        }

        private void UpdateLoggedDataItemFromAvailableList()
        {
            try
            {
                pidSelector.RebuildPluginTab();
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void btnBrowseFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens at the current folder; only OK changes logPath, the saved
                // setting and the text box.
                using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
                {

                    dialog.SelectedPath = logPath;
                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        logPath = dialog.SelectedPath;
                        context.Toolbar.Notifications.SortColumn = logPath;
                        UpdatePath();
                    }
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void rbtnDataLog_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateLogType();
                OnCheckedChanged();
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void rbtnCsv_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateLogType();
                OnCheckedChanged();
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void rbtnDataAndCsv_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateLogType();
                OnCheckedChanged();
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void cboLoggingTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index i maps to LoggingTriggers[i] because the constructor added items in that
                // order. An index of -1 throws here, and the error goes to the banner.
                preferences.Notifications.Layout = LoggingTriggers[cboLoggingTrigger.SelectedIndex];
                // The date-time choice is enabled only for the OnDtc trigger.
                cboSaveDatetime.Enabled = preferences.Notifications.Layout == Session.ItemLayout.OnDtc;
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void cboSaveDatetime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                preferences.Notifications.IconDimension = CsvDatalogSaveDatetimes[cboSaveDatetime.SelectedIndex];
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        /// <summary>
        /// Runs only when both combos have a selection, and writes a settings object built from
        /// both, so a change to either one keeps the other's value.
        /// </summary>
        private void UpdateSampleTime(object sender, EventArgs e)
        {
            try
            {
                if ((cboTimeFormat.SelectedIndex >= 0) && (cboNumberOfDecimals.SelectedIndex >= 0))
                {
                    context.Preferences.Configure(new Session.LogFormatSettings(TimeFormats[cboTimeFormat.SelectedIndex], NumberOfDecimalsArray[cboNumberOfDecimals.SelectedIndex]));
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        /// <summary>
        /// Same rule as UpdateSampleTime: both indexes must be set, and both values are written
        /// together.
        /// </summary>
        private void UpdateNumberOfDecimals(object sender, EventArgs e)
        {
            try
            {
                if ((cboTimeFormat.SelectedIndex >= 0) && (cboNumberOfDecimals.SelectedIndex >= 0))
                {
                    context.Preferences.Configure(new Session.LogFormatSettings(TimeFormats[cboTimeFormat.SelectedIndex], NumberOfDecimalsArray[cboNumberOfDecimals.SelectedIndex]));
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        /// <summary>
        /// Raised by the recorder hooked in StartLoggingIfNecessary.
        /// </summary>
        private void Datalog_LogError(object sender, HostEvents.LogErrorEventArgs e)
        {
            DisplayError(e.GetError());
        }

        private void PidSelector_PidChosen(object sender, PidSelection.PidEventArgs e)
        {
            try
            {
                var item = e.Pid;
                // An item already in the list is ignored, so the grid never shows it twice.
                if (!context.Preferences.ContainsItem(item))
                {
                    var addedItem = new LogItemRow(item, scannerService);

                    context.Preferences.AddItem(item);
                    AddLoggedItem(addedItem);
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Binding is suspended while several rows are added; the finally block resumes it
                // even if an add fails part way.
                loggedItemsBindingSource.SuspendBinding();
                try
                {
                    foreach (HostEvents.DataMapping item in pidSelector.GetSelectedPids())
                    {
                        if (!context.Preferences.ContainsItem(item))
                        {
                            context.Preferences.AddItem(item);
                            AddLoggedItem(new LogItemRow(item, scannerService));
                        }
                    }
                }
                finally
                {
                    loggedItemsBindingSource.ResumeBinding();
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void btnRemoveItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridLoggedItems.SelectedRows.Count > 0)
                {
                    loggedItemsBindingSource.SuspendBinding();
                    try
                    {
                        // The selection is copied and sorted by descending index before removal.
                        // With rows 1 and 3 selected, row 3 goes first and row 1 is still at index
                        // 1; removing 1 first would shift the old row 3 to index 2.
                        foreach (System.Windows.Forms.DataGridViewRow selectedRow in gridLoggedItems.SelectedRows.Cast<System.Windows.Forms.DataGridViewRow>().OrderByDescending(row => row.Index).ToList())
                        {
                            LogItemRow itemToDelete = (LogItemRow)loggedItemsBindingSource[selectedRow.Index];

                            // The item is removed from the preferences before its row, so both
                            // lists drop the same entry.
                            context.Preferences.RemoveItem(itemToDelete.Item);
                            loggedItemsBindingSource.RemoveAt(selectedRow.Index);
                        }
                    }
                    finally
                    {
                        loggedItemsBindingSource.ResumeBinding();
                    }
                }
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void gridLoggedItems_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Remove is enabled only while at least one full row is selected.
                btnRemoveItem.Enabled = gridLoggedItems.SelectedRows.Count > 0;
            }
            catch (Exception error)
            {
                DisplayError(error);
            }
        }

        private void gridLoggedItems_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops DataGridView from showing its own error dialog; the error
            // goes to the banner instead.
            DisplayError(e.Exception);
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            // The user PID refresh runs at exit only when the current license is valid.
            if (global::Api.ApiClient.IsTrial.CurrentLicense.IsValid)
            {
                try
                {
                    pidSelector.RefreshUserPids();
                }
                catch (Exception error)
                {
                    DisplayError(error);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, which owns loggedItemsBindingSource.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.layoutRecordingSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectItemsToLog = new System.Windows.Forms.Label();
            this.layoutLogType = new System.Windows.Forms.TableLayoutPanel();
            this.rbtnDataLog = new System.Windows.Forms.RadioButton();
            this.rbtnCsv = new System.Windows.Forms.RadioButton();
            this.rbtnDataAndCsv = new System.Windows.Forms.RadioButton();
            this.lblRecordingSettingsCaption = new System.Windows.Forms.Label();
            this.lblCsvSettingsCaption = new System.Windows.Forms.Label();
            this.layoutCsvSettings = new System.Windows.Forms.TableLayoutPanel();
            this.layoutRecordingOptions = new System.Windows.Forms.TableLayoutPanel();
            this.lblLoggingTrigger = new System.Windows.Forms.Label();
            this.cboLoggingTrigger = new System.Windows.Forms.ComboBox();
            this.lblSaveDatetime = new System.Windows.Forms.Label();
            this.cboSaveDatetime = new System.Windows.Forms.ComboBox();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.layoutCsvFilePath = new System.Windows.Forms.TableLayoutPanel();
            this.lblCsvFilePath = new System.Windows.Forms.Label();
            this.btnBrowseFiles = new System.Windows.Forms.Button();
            this.txtCsvFilePath = new System.Windows.Forms.TextBox();
            this.layoutLoggedDataItems = new System.Windows.Forms.TableLayoutPanel();
            this.layoutAddRemoveItemButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.btnRemoveItem = new System.Windows.Forms.Button();
            this.pidSelector = new PidSelection.PidSelectorDialog();
            this.gridLoggedItems = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loggedItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripLogging = new System.Windows.Forms.ToolStrip();
            this.btnRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnPlay = new System.Windows.Forms.ToolStripButton();
            this.btnPause = new System.Windows.Forms.ToolStripButton();
            this.btnFastForward = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.lblNumberOfDecimals = new System.Windows.Forms.Label();
            this.cboNumberOfDecimals = new System.Windows.Forms.ComboBox();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            layoutRecordingSettings.SuspendLayout();
            layoutLogType.SuspendLayout();
            layoutCsvSettings.SuspendLayout();
            layoutRecordingOptions.SuspendLayout();
            layoutCsvFilePath.SuspendLayout();
            layoutLoggedDataItems.SuspendLayout();
            layoutAddRemoveItemButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLoggedItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggedItemsBindingSource)).BeginInit();
            toolStripLogging.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer.ContentPanel
            // 
            toolStripContainer.ContentPanel.Controls.Add(this.layoutRecordingSettings);
            toolStripContainer.ContentPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            toolStripContainer.ContentPanel.Size = new System.Drawing.Size(847, 428);
            toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripContainer.Location = new System.Drawing.Point(0, 0);
            toolStripContainer.Name = "toolStripContainer1";
            toolStripContainer.Size = new System.Drawing.Size(847, 467);
            toolStripContainer.TabIndex = 0;
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripLogging);
            // 
            // layoutRecordingSettings
            // 
            this.layoutRecordingSettings.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.layoutRecordingSettings.ColumnCount = 1;
            this.layoutRecordingSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutRecordingSettings.Controls.Add(this.lblSelectItemsToLog, 0, 4);
            this.layoutRecordingSettings.Controls.Add(this.layoutLogType, 0, 1);
            this.layoutRecordingSettings.Controls.Add(this.lblRecordingSettingsCaption, 0, 0);
            this.layoutRecordingSettings.Controls.Add(this.lblCsvSettingsCaption, 0, 2);
            this.layoutRecordingSettings.Controls.Add(this.layoutCsvSettings, 0, 3);
            this.layoutRecordingSettings.Controls.Add(this.layoutLoggedDataItems, 0, 5);
            this.layoutRecordingSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRecordingSettings.Location = new System.Drawing.Point(0, 3);
            this.layoutRecordingSettings.Name = "layoutRecordingSettings";
            this.layoutRecordingSettings.RowCount = 6;
            this.layoutRecordingSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutRecordingSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutRecordingSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutRecordingSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.layoutRecordingSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutRecordingSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutRecordingSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.layoutRecordingSettings.Size = new System.Drawing.Size(847, 425);
            this.layoutRecordingSettings.TabIndex = 7;
            // 
            // lblSelectItemsToLog
            // 
            this.lblSelectItemsToLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectItemsToLog.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblSelectItemsToLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSelectItemsToLog.Location = new System.Drawing.Point(1, 161);
            this.lblSelectItemsToLog.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectItemsToLog.Name = "lblSelectItemsToLog";
            this.lblSelectItemsToLog.Size = new System.Drawing.Size(845, 20);
            this.lblSelectItemsToLog.TabIndex = 10;
            this.lblSelectItemsToLog.Text = "Select Items To Log";
            this.lblSelectItemsToLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layoutLogType
            // 
            this.layoutRecordingSettings.SetColumnSpan(this.layoutLogType, 3);
            this.layoutLogType.ColumnCount = 4;
            this.layoutLogType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutLogType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutLogType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutLogType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutLogType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.layoutLogType.Controls.Add(this.rbtnDataLog, 0, 0);
            this.layoutLogType.Controls.Add(this.rbtnCsv, 1, 0);
            this.layoutLogType.Controls.Add(this.rbtnDataAndCsv, 2, 0);
            this.layoutLogType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutLogType.Location = new System.Drawing.Point(4, 25);
            this.layoutLogType.Name = "layoutLogType";
            this.layoutLogType.RowCount = 1;
            this.layoutLogType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutLogType.Size = new System.Drawing.Size(839, 30);
            this.layoutLogType.TabIndex = 7;
            // 
            // rbtnDataLog
            // 
            this.rbtnDataLog.AutoSize = true;
            this.rbtnDataLog.Checked = true;
            this.rbtnDataLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbtnDataLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnDataLog.Location = new System.Drawing.Point(3, 3);
            this.rbtnDataLog.Name = "rbtnDataLog";
            this.rbtnDataLog.Size = new System.Drawing.Size(121, 24);
            this.rbtnDataLog.TabIndex = 0;
            this.rbtnDataLog.TabStop = true;
            this.rbtnDataLog.Text = "Data Log Viewing";
            this.rbtnDataLog.UseVisualStyleBackColor = true;
            this.rbtnDataLog.CheckedChanged += new System.EventHandler(this.rbtnDataLog_CheckedChanged);
            // 
            // rbtnCsv
            // 
            this.rbtnCsv.AutoSize = true;
            this.rbtnCsv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbtnCsv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnCsv.Location = new System.Drawing.Point(130, 3);
            this.rbtnCsv.Name = "rbtnCSV";
            this.rbtnCsv.Size = new System.Drawing.Size(98, 24);
            this.rbtnCsv.TabIndex = 1;
            this.rbtnCsv.Text = "CSV Creation";
            this.rbtnCsv.UseVisualStyleBackColor = true;
            this.rbtnCsv.CheckedChanged += new System.EventHandler(this.rbtnCsv_CheckedChanged);
            // 
            // rbtnDataAndCsv
            // 
            this.rbtnDataAndCsv.AutoSize = true;
            this.rbtnDataAndCsv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbtnDataAndCsv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbtnDataAndCsv.Location = new System.Drawing.Point(234, 3);
            this.rbtnDataAndCsv.Name = "rbtnDataAndCsv";
            this.rbtnDataAndCsv.Size = new System.Drawing.Size(36, 24);
            this.rbtnDataAndCsv.TabIndex = 2;
            this.rbtnDataAndCsv.Text = "Both";
            this.rbtnDataAndCsv.UseVisualStyleBackColor = true;
            this.rbtnDataAndCsv.CheckedChanged += new System.EventHandler(this.rbtnDataAndCsv_CheckedChanged);
            // 
            // lblRecordingSettingsCaption
            // 
            this.lblRecordingSettingsCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecordingSettingsCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblRecordingSettingsCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRecordingSettingsCaption.Location = new System.Drawing.Point(1, 1);
            this.lblRecordingSettingsCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecordingSettingsCaption.Name = "lblRecordingSettingsCaption";
            this.lblRecordingSettingsCaption.Size = new System.Drawing.Size(845, 20);
            this.lblRecordingSettingsCaption.TabIndex = 11;
            this.lblRecordingSettingsCaption.Text = "Recording Settings";
            this.lblRecordingSettingsCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCsvSettingsCaption
            // 
            this.lblCsvSettingsCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCsvSettingsCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblCsvSettingsCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCsvSettingsCaption.Location = new System.Drawing.Point(1, 59);
            this.lblCsvSettingsCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblCsvSettingsCaption.Name = "lblCsvSettingsCaption";
            this.lblCsvSettingsCaption.Size = new System.Drawing.Size(845, 20);
            this.lblCsvSettingsCaption.TabIndex = 11;
            this.lblCsvSettingsCaption.Text = "CSV Settings";
            this.lblCsvSettingsCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layoutCsvSettings
            // 
            this.layoutCsvSettings.ColumnCount = 1;
            this.layoutCsvSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCsvSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCsvSettings.Controls.Add(this.layoutRecordingOptions, 0, 0);
            this.layoutCsvSettings.Controls.Add(this.layoutCsvFilePath, 0, 1);
            this.layoutCsvSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutCsvSettings.Location = new System.Drawing.Point(4, 83);
            this.layoutCsvSettings.Name = "layoutCsvSettings";
            this.layoutCsvSettings.RowCount = 2;
            this.layoutCsvSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCsvSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCsvSettings.Size = new System.Drawing.Size(839, 74);
            this.layoutCsvSettings.TabIndex = 12;
            // 
            // layoutRecordingOptions
            // 
            this.layoutRecordingOptions.ColumnCount = 9;
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.layoutRecordingOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutRecordingOptions.Controls.Add(this.lblLoggingTrigger, 0, 0);
            this.layoutRecordingOptions.Controls.Add(this.cboLoggingTrigger, 1, 0);
            this.layoutRecordingOptions.Controls.Add(this.lblSaveDatetime, 2, 0);
            this.layoutRecordingOptions.Controls.Add(this.cboSaveDatetime, 3, 0);
            this.layoutRecordingOptions.Controls.Add(this.lblTimeFormat, 4, 0);
            this.layoutRecordingOptions.Controls.Add(this.cboTimeFormat, 5, 0);
            this.layoutRecordingOptions.Controls.Add(this.lblNumberOfDecimals, 6, 0);
            this.layoutRecordingOptions.Controls.Add(this.cboNumberOfDecimals, 7, 0);
            this.layoutRecordingOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutRecordingOptions.Location = new System.Drawing.Point(3, 3);
            this.layoutRecordingOptions.Name = "layoutRecordingOptions";
            this.layoutRecordingOptions.RowCount = 1;
            this.layoutRecordingOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutRecordingOptions.Size = new System.Drawing.Size(833, 31);
            this.layoutRecordingOptions.TabIndex = 3;
            // 
            // lblLoggingTrigger
            // 
            this.lblLoggingTrigger.AutoSize = true;
            this.lblLoggingTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoggingTrigger.Location = new System.Drawing.Point(0, 0);
            this.lblLoggingTrigger.Margin = new System.Windows.Forms.Padding(0);
            this.lblLoggingTrigger.Name = "lblSelectLoggingTrigger";
            this.lblLoggingTrigger.Size = new System.Drawing.Size(40, 31);
            this.lblLoggingTrigger.TabIndex = 0;
            this.lblLoggingTrigger.Text = "Start";
            this.lblLoggingTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboLoggingTrigger
            // 
            this.cboLoggingTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboLoggingTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLoggingTrigger.FormattingEnabled = true;
            this.cboLoggingTrigger.Location = new System.Drawing.Point(43, 3);
            this.cboLoggingTrigger.Name = "cboLoggingTrigger";
            this.cboLoggingTrigger.Size = new System.Drawing.Size(174, 21);
            this.cboLoggingTrigger.TabIndex = 1;
            this.cboLoggingTrigger.SelectedIndexChanged += new System.EventHandler(this.cboLoggingTrigger_SelectedIndexChanged);
            // 
            // lblSaveDatetime
            // 
            this.lblSaveDatetime.AutoSize = true;
            this.lblSaveDatetime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSaveDatetime.Location = new System.Drawing.Point(223, 0);
            this.lblSaveDatetime.Name = "lblDatalogSaveDatetimeCaption";
            this.lblSaveDatetime.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblSaveDatetime.Size = new System.Drawing.Size(83, 31);
            this.lblSaveDatetime.TabIndex = 2;
            this.lblSaveDatetime.Text = "Dateime Of";
            this.lblSaveDatetime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSaveDatetime
            // 
            this.cboSaveDatetime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboSaveDatetime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSaveDatetime.FormattingEnabled = true;
            this.cboSaveDatetime.Location = new System.Drawing.Point(312, 3);
            this.cboSaveDatetime.Name = "cboSaveDatetime";
            this.cboSaveDatetime.Size = new System.Drawing.Size(114, 21);
            this.cboSaveDatetime.TabIndex = 3;
            this.cboSaveDatetime.SelectedIndexChanged += new System.EventHandler(this.cboSaveDatetime_SelectedIndexChanged);
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.AutoSize = true;
            this.lblTimeFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTimeFormat.Location = new System.Drawing.Point(432, 0);
            this.lblTimeFormat.Name = "lblTimeFormatCaption";
            this.lblTimeFormat.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblTimeFormat.Size = new System.Drawing.Size(80, 31);
            this.lblTimeFormat.TabIndex = 4;
            this.lblTimeFormat.Text = "Time Format";
            this.lblTimeFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboTimeFormat
            // 
            this.cboTimeFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFormat.FormattingEnabled = true;
            this.cboTimeFormat.Location = new System.Drawing.Point(518, 3);
            this.cboTimeFormat.Name = "cboTimeFormat";
            this.cboTimeFormat.Size = new System.Drawing.Size(134, 21);
            this.cboTimeFormat.TabIndex = 5;
            this.cboTimeFormat.SelectedIndexChanged += new System.EventHandler(this.UpdateSampleTime);
            // 
            // layoutCsvFilePath
            // 
            this.layoutCsvFilePath.ColumnCount = 3;
            this.layoutCsvFilePath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutCsvFilePath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutCsvFilePath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutCsvFilePath.Controls.Add(this.lblCsvFilePath, 0, 0);
            this.layoutCsvFilePath.Controls.Add(this.btnBrowseFiles, 2, 0);
            this.layoutCsvFilePath.Controls.Add(this.txtCsvFilePath, 1, 0);
            this.layoutCsvFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutCsvFilePath.Location = new System.Drawing.Point(3, 40);
            this.layoutCsvFilePath.Name = "layoutCsvFilePath";
            this.layoutCsvFilePath.RowCount = 1;
            this.layoutCsvFilePath.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutCsvFilePath.Size = new System.Drawing.Size(833, 31);
            this.layoutCsvFilePath.TabIndex = 4;
            // 
            // lblCsvFilePath
            // 
            this.lblCsvFilePath.AutoSize = true;
            this.lblCsvFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCsvFilePath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCsvFilePath.Location = new System.Drawing.Point(0, 0);
            this.lblCsvFilePath.Margin = new System.Windows.Forms.Padding(0);
            this.lblCsvFilePath.Name = "lblCsvFilePath";
            this.lblCsvFilePath.Size = new System.Drawing.Size(93, 31);
            this.lblCsvFilePath.TabIndex = 2;
            this.lblCsvFilePath.Text = "Log File Path";
            this.lblCsvFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBrowseFiles
            // 
            this.btnBrowseFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowseFiles.Image = global::App.Localization.Images.BitmapImage009;
            this.btnBrowseFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBrowseFiles.Location = new System.Drawing.Point(794, 1);
            this.btnBrowseFiles.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.btnBrowseFiles.Name = "btnBrowseFiles";
            this.btnBrowseFiles.Size = new System.Drawing.Size(38, 29);
            this.btnBrowseFiles.TabIndex = 3;
            this.btnBrowseFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowseFiles.UseVisualStyleBackColor = true;
            this.btnBrowseFiles.Click += new System.EventHandler(this.btnBrowseFiles_Click);
            // 
            // txtCsvFilePath
            // 
            this.txtCsvFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCsvFilePath.Location = new System.Drawing.Point(96, 3);
            this.txtCsvFilePath.Multiline = true;
            this.txtCsvFilePath.Name = "txtCsvFilePath";
            this.txtCsvFilePath.ReadOnly = true;
            this.txtCsvFilePath.Size = new System.Drawing.Size(694, 25);
            this.txtCsvFilePath.TabIndex = 1;
            // 
            // layoutLoggedDataItems
            // 
            this.layoutLoggedDataItems.ColumnCount = 1;
            this.layoutLoggedDataItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutLoggedDataItems.Controls.Add(this.layoutAddRemoveItemButtons, 0, 1);
            this.layoutLoggedDataItems.Controls.Add(this.pidSelector, 0, 0);
            this.layoutLoggedDataItems.Controls.Add(this.gridLoggedItems, 0, 2);
            this.layoutLoggedDataItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutLoggedDataItems.Location = new System.Drawing.Point(3, 184);
            this.layoutLoggedDataItems.Margin = new System.Windows.Forms.Padding(2);
            this.layoutLoggedDataItems.Name = "layoutLoggedDataItems";
            this.layoutLoggedDataItems.RowCount = 3;
            this.layoutLoggedDataItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.layoutLoggedDataItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.layoutLoggedDataItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.layoutLoggedDataItems.Size = new System.Drawing.Size(841, 238);
            this.layoutLoggedDataItems.TabIndex = 13;
            // 
            // layoutAddRemoveItemButtons
            // 
            this.layoutAddRemoveItemButtons.ColumnCount = 5;
            this.layoutAddRemoveItemButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutAddRemoveItemButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.layoutAddRemoveItemButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.layoutAddRemoveItemButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.layoutAddRemoveItemButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutAddRemoveItemButtons.Controls.Add(this.btnAddItem, 1, 0);
            this.layoutAddRemoveItemButtons.Controls.Add(this.btnRemoveItem, 3, 0);
            this.layoutAddRemoveItemButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutAddRemoveItemButtons.Location = new System.Drawing.Point(0, 95);
            this.layoutAddRemoveItemButtons.Margin = new System.Windows.Forms.Padding(0);
            this.layoutAddRemoveItemButtons.Name = "layoutAddRemoveItemButtons";
            this.layoutAddRemoveItemButtons.RowCount = 1;
            this.layoutAddRemoveItemButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutAddRemoveItemButtons.Size = new System.Drawing.Size(841, 26);
            this.layoutAddRemoveItemButtons.TabIndex = 2;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddItem.Image = global::App.Localization.Images.BitmapImage003;
            this.btnAddItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddItem.Location = new System.Drawing.Point(366, 1);
            this.btnAddItem.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(48, 24);
            this.btnAddItem.TabIndex = 0;
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveItem.Image = global::App.Localization.Images.BitmapImage044;
            this.btnRemoveItem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveItem.Location = new System.Drawing.Point(426, 1);
            this.btnRemoveItem.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(48, 24);
            this.btnRemoveItem.TabIndex = 1;
            this.btnRemoveItem.UseVisualStyleBackColor = true;
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // pidSelector
            // 
            this.pidSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pidSelector.Location = new System.Drawing.Point(3, 3);
            this.pidSelector.MultiSelect = false;
            this.pidSelector.Name = "lstvItems";
            this.pidSelector.FilterEnabled = true;
            this.pidSelector.Size = new System.Drawing.Size(835, 89);
            this.pidSelector.TabIndex = 0;
            // 
            // gridLoggedItems
            // 
            this.gridLoggedItems.AllowUserToAddRows = false;
            this.gridLoggedItems.AllowUserToDeleteRows = false;
            this.gridLoggedItems.AllowUserToResizeRows = false;
            this.gridLoggedItems.AutoGenerateColumns = false;
            this.gridLoggedItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridLoggedItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLoggedItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colModule,
            this.colUnits,
            this.colPid});
            this.gridLoggedItems.DataSource = this.loggedItemsBindingSource;
            this.gridLoggedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLoggedItems.Location = new System.Drawing.Point(2, 123);
            this.gridLoggedItems.Margin = new System.Windows.Forms.Padding(2);
            this.gridLoggedItems.Name = "gridLoggedItems";
            this.gridLoggedItems.ReadOnly = true;
            this.gridLoggedItems.RowTemplate.Height = 33;
            this.gridLoggedItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLoggedItems.Size = new System.Drawing.Size(837, 113);
            this.gridLoggedItems.TabIndex = 1;
            this.gridLoggedItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridLoggedItems_DataError);
            this.gridLoggedItems.SelectionChanged += new System.EventHandler(this.gridLoggedItems_SelectionChanged);
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.FillWeight = 20F;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colModule
            // 
            this.colModule.DataPropertyName = "Module";
            this.colModule.FillWeight = 20F;
            this.colModule.HeaderText = "Module";
            this.colModule.Name = "colModule";
            this.colModule.ReadOnly = true;
            // 
            // colUnits
            // 
            this.colUnits.DataPropertyName = "Units";
            this.colUnits.HeaderText = "Units";
            this.colUnits.Name = "colUnits";
            this.colUnits.ReadOnly = true;
            // 
            // colPid
            // 
            this.colPid.DataPropertyName = "PID";
            this.colPid.FillWeight = 20F;
            this.colPid.HeaderText = "PID";
            this.colPid.Name = "colPid";
            this.colPid.ReadOnly = true;
            // 
            // loggedItemsBindingSource
            // 
            this.loggedItemsBindingSource.DataSource = typeof(LogItemRow);
            // 
            // toolStripLogging
            // 
            this.toolStripLogging.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripLogging.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripLogging.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRecord,
            this.toolStripSeparator,
            this.btnPlay,
            this.btnPause,
            this.btnFastForward,
            this.btnStop});
            this.toolStripLogging.Location = new System.Drawing.Point(0, 0);
            this.toolStripLogging.Name = "toolStripLogging";
            this.toolStripLogging.Size = new System.Drawing.Size(847, 39);
            this.toolStripLogging.Stretch = true;
            this.toolStripLogging.TabIndex = 0;
            // 
            // btnRecord
            // 
            this.btnRecord.CheckOnClick = true;
            this.btnRecord.Image = global::App.Localization.Images.BitmapImage137;
            this.btnRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRecord.Name = "btnLog";
            this.btnRecord.Size = new System.Drawing.Size(80, 36);
            this.btnRecord.Text = "Record";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator1";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 39);
            // 
            // btnPlay
            // 
            this.btnPlay.Image = global::App.Localization.Images.BitmapImage118;
            this.btnPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(65, 36);
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPause
            // 
            this.btnPause.Enabled = false;
            this.btnPause.Image = global::App.Localization.Images.BitmapImage112;
            this.btnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(74, 36);
            this.btnPause.Text = "Pause";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnFastForward
            // 
            this.btnFastForward.CheckOnClick = true;
            this.btnFastForward.Enabled = false;
            this.btnFastForward.Image = global::App.Localization.Images.BitmapImage066;
            this.btnFastForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFastForward.Name = "btnFastForward";
            this.btnFastForward.Size = new System.Drawing.Size(110, 36);
            this.btnFastForward.Text = "Fast Forward";
            this.btnFastForward.Click += new System.EventHandler(this.btnFastForward_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Image = global::App.Localization.Images.BitmapImage158;
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(67, 36);
            this.btnStop.Text = "&Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblNumberOfDecimals
            // 
            this.lblNumberOfDecimals.AutoSize = true;
            this.lblNumberOfDecimals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNumberOfDecimals.Location = new System.Drawing.Point(658, 0);
            this.lblNumberOfDecimals.Name = "lblNumberOfDecimalsCaption";
            this.lblNumberOfDecimals.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblNumberOfDecimals.Size = new System.Drawing.Size(102, 31);
            this.lblNumberOfDecimals.TabIndex = 6;
            this.lblNumberOfDecimals.Text = "Number Of Decimals";
            this.lblNumberOfDecimals.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboNumberOfDecimals
            // 
            this.cboNumberOfDecimals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboNumberOfDecimals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumberOfDecimals.FormattingEnabled = true;
            this.cboNumberOfDecimals.Location = new System.Drawing.Point(766, 3);
            this.cboNumberOfDecimals.Name = "cboNumberOfDecimals";
            this.cboNumberOfDecimals.Size = new System.Drawing.Size(94, 21);
            this.cboNumberOfDecimals.TabIndex = 7;
            this.cboNumberOfDecimals.SelectedIndexChanged += new System.EventHandler(this.UpdateNumberOfDecimals);
            // 
            // LoggingTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Name = "LoggingTab";
            this.Size = new System.Drawing.Size(847, 467);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            layoutRecordingSettings.ResumeLayout(false);
            layoutLogType.ResumeLayout(false);
            layoutLogType.PerformLayout();
            layoutCsvSettings.ResumeLayout(false);
            layoutRecordingOptions.ResumeLayout(false);
            layoutRecordingOptions.PerformLayout();
            layoutCsvFilePath.ResumeLayout(false);
            layoutCsvFilePath.PerformLayout();
            layoutLoggedDataItems.ResumeLayout(false);
            layoutAddRemoveItemButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLoggedItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggedItemsBindingSource)).EndInit();
            toolStripLogging.ResumeLayout(false);
            toolStripLogging.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        static DataLoggerView()
        {
            // Read once for the type and used by Attach for the default log folder.
            DefaultLogFolderName = global::App.PayloadLoader.ReadDefaultLogFolderName();
        }

        internal partial class LogItemRow
        {
            /// <summary>
            /// Wraps one logged item for the grid; the scanner service is kept so Units can follow
            /// the current unit system.
            /// </summary>
            public LogItemRow(HostEvents.DataMapping item, Core.EcuSelectionModel scannerService)
            {
                Item = item;
                _scannerService = scannerService;
            }

            /// <summary>
            /// Only BoundValueSource items have a label; any other DataMapping shows an empty name.
            /// </summary>
            public string Name
            {
                get
                {
                    var pid = Item as HostEvents.BoundValueSource;

                    if (pid != null)
                    {
                        return PidResponseItem.GetLabel(pid.GetPid());
                    }

                    else
                    {
                        return string.Empty;
                    }
                }
            }

            /// <summary>
            /// The key of a BoundValueSource item's PID; empty for any other DataMapping.
            /// </summary>
            public string PID
            {
                get
                {
                    var pid = Item as HostEvents.BoundValueSource;
                    return pid != null ? pid.GetPid().GetIdentifier() : string.Empty;
                }
            }

            public string Module
            {
                get
                {
                    // Module comes from every kind of DataMapping, unlike the other columns.
                    return Item.GetModule();
                }
            }

            private readonly Core.EcuSelectionModel _scannerService;

            /// <summary>
            /// The wrapped item, which btnRemoveItem_Click passes to RemoveItem.
            /// </summary>
            public HostEvents.DataMapping Item { get; private set; }

            public string Units
            {
                get
                {
                    var pid = Item as HostEvents.BoundValueSource;

                    if (pid != null)
                    {
                        // Units are read from the unit system each time the grid asks, so a
                        // changed unit setting shows once the rows are redrawn.
                        return pid.GetUnits(_scannerService.GetSettings().GetUnitSystem());
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }
    }
}
