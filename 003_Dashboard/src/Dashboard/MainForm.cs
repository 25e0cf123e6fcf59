/*
 * Runs the main window of a vehicle-diagnostics dashboard. The constructor loads preferences and
 * builds the status bar. It then creates the ECU connection model, PID monitor, record store,
 * vehicle manager and shared DashboardContext, in that order, before adding pages, plugins and
 * menus and selecting the page from preferences. Events from the connection model, monitor,
 * playback, vehicle manager and license manager are moved onto the UI thread through InvokeSafe or
 * UiDispatcher.InvokeOnUi before they touch controls. A one-second timer refreshes the status
 * text, the loading notice, the day/night theme and the tamper countdown. Failures from the
 * handlers go through HandleError, and closing stops the monitor, disconnects and saves
 * preferences and monitor state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ApiClient = Api.ApiClient;
using AutoUpdater = ScanTool.Connection.AutoUpdater;
using Availability = Options.Availability;
using ColumnLayoutControl = Options.ColumnLayoutControl;
using ConnectionManager = ScanTool.Connection.ConnectionManager;
using DialogHost = Forms2.DialogHost;
using Images = App.Localization.Images;
using LicenseManagerBase = Licensing.LicenseManagerBase;
using LicenseRecord2 = Licensing.LicenseRecord2;
using LicenseResult = Licensing.LicenseResult;
using OverlayMode = Forms2.OverlayMode;
using PayloadLoader = App.PayloadLoader;
using PluginInfo = PidPlugins.PluginInfo;
using PluginManagerPanel = PidPlugins.PluginManagerPanel;
using PluginRegistry = PidPlugins.PluginRegistry;
using RecordStore = Recording.RecordStore;
using ScanDepth = Options.ScanDepth;
using SetupWizardForm = App.Activation.SetupWizardForm;
using TimedTextControl = Options.TimedTextControl;
using UiDispatcher = Dispatch.UiDispatcher;
using UpdateManager = ScanTool.Connection.UpdateManager;

namespace Dashboard
{
    /// <summary>
    /// The form implements the host interfaces itself, so pages, plugins, the vehicle manager and
    /// the context can all take this one instance as their error display, status reporter, theme
    /// source, window manager, log-folder provider and plugin host.
    /// </summary>
    public class MainForm : Form,
        IErrorBanner, WelmeBex.Interfaces.IErrorDisplay,
        HostEvents.IStatusReporter, WelmeBex.Plugin.IPluginHost, WelmeBex.Interfaces.IColorTheme, WelmeBex.Interfaces.IWindowManager, WelmeBex.Resources.IApplyResources,
        IRefreshable, Session.ILogFolderProvider, HostEvents.IPlotHost, WelmeBex.PIDPlugin.IPIDPluginContext, WelmeBex.PIDPlugin.IErrorHandler, Navigation.ResponseWrapperFactory
    {
        /// <summary>
        /// These keys name each page in three places: the pages dictionary, the Window menu map and
        /// the button strip. They are read once here so all three agree. Exit gets a button but no
        /// entry in pages, and SelectView treats it as a request to close the form.
        /// </summary>
        private static class PageKeys
        {
            internal static readonly string Settings;
            internal static readonly string Diagnostics;
            internal static readonly string Monitors;
            internal static readonly string Dashboards;
            internal static readonly string Logs;
            internal static readonly string Exit;

            static PageKeys()
            {
                Settings = PayloadLoader.SettingsPageKey();
                Diagnostics = PayloadLoader.DiagnosticsPageKey();
                Monitors = PayloadLoader.MonitorsPageKey();
                // This key is read by a differently named loader call. It must still differ from
                // the other keys, because pages.Add and pageMenuItems.Add throw ArgumentException
                // on a duplicate key.
                Dashboards = PayloadLoader.ReadText1482Len18();
                Logs = PayloadLoader.LogsPageKey();
                Exit = PayloadLoader.ExitPageKey();
            }
        }

        /// <summary>
        /// Holds the close deadline and the reported flag. An instance exists only after
        /// VerifyAssemblies has failed a check. The status timer then logs the debug message once
        /// and shuts the form down after the deadline.
        /// </summary>
        private class TrialState
        {
            internal TrialState()
            {
                // Next excludes its upper bound, so the delay is 240 to 599 seconds, about four to
                // ten minutes after creation. The seed is the current millisecond, so two
                // instances made within the same millisecond get the same delay.
                int delay = new Random(DateTime.Now.Millisecond).Next(240, 600);
                this.closeTime = DateTime.Now.AddSeconds((double)delay);
            }

            internal DateTime CloseTime
            {
                get { return this.closeTime; }
            }

            internal bool Reported
            {
                get { return this.reported; }
                set { this.reported = value; }
            }

            private readonly DateTime closeTime;
            private bool reported;
        }

        /// <summary>
        /// Wraps the status bar's TimedTextControl cells, which it looks up by StatusKeys in the
        /// map the MainForm constructor builds. Every key used here must be in that map, or the
        /// dictionary indexer throws KeyNotFoundException. Most setters compare with the stored
        /// value first, so the once-per-second timer polling does not rebuild cells.
        /// </summary>
        private class StatusPanel
        {
            internal static class StatusKeys
            {
                internal static readonly string Interface;
                internal static readonly string Ecu;
                internal static readonly string Status;
                internal static readonly string Error;
                internal static readonly string Vehicle;
                internal static readonly string Simulation;
                internal static readonly string Playback;
                internal static readonly string Rate;
                internal static readonly string Warning;
                internal static readonly string Upload;
                internal static readonly string Protocol;

                static StatusKeys()
                {
                    Interface = PayloadLoader.InterfaceKey();
                    Ecu = PayloadLoader.EcuKey();
                    Status = PayloadLoader.StatusKey();
                    Error = PayloadLoader.ErrorKey();
                    Vehicle = PayloadLoader.VehicleKey();
                    Simulation = PayloadLoader.SimulationKey();
                    Playback = PayloadLoader.PlaybackKey();
                    Rate = PayloadLoader.RateKey();
                    Warning = PayloadLoader.WarningKey();
                    Upload = PayloadLoader.UploadKey();
                    Protocol = PayloadLoader.ProtocolKey();
                }
            }

            public StatusPanel(ColumnLayoutControl parent, Dictionary<string, TimedTextControl> buttonMap)
            {
                // The interface and ECU cells host StatusIndicator controls, whose State the
                // ConnectionState setter drives.
                this.interfaceStatus = new StatusIndicator();
                this.ecuStatus = new StatusIndicator();

                this.parent = parent;
                this.buttonMap = buttonMap;
                this.buttonMap[StatusKeys.Interface].SetHostedControl(this.interfaceStatus);
                this.buttonMap[StatusKeys.Ecu].SetHostedControl(this.ecuStatus);

                this.interfaceStatus.LabelText = WelmeBex.Resources.General.Strings.InterfaceText;
                this.ecuStatus.LabelText = WelmeBex.Resources.General.Strings.ECUText;

                // The upload and rate cells start hidden. UploadActive and RateText show them only
                // when they have something to display.
                this.buttonMap[StatusKeys.Upload].Visible = false;
                this.buttonMap[StatusKeys.Rate].Visible = false;
                this.warningStatus = new UserControl()
                {
                    BackgroundImage = Images.BitmapImage079,
                    BackgroundImageLayout = ImageLayout.Center,
                    BackColor = Color.Transparent,
                    Width = 24
                };
                // Clicking the warning icon runs the action that ShowWarning stored, and hides the
                // icon again.
                this.warningStatus.Click += new EventHandler(this.OnWarningClick);
                this.buttonMap[StatusKeys.Warning].SetHostedControl(this.warningStatus);
                this.buttonMap[StatusKeys.Warning].Visible = false;
                this.vehicleLabel = new Label()
                {
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    Visible = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0, 2, 0, 0),
                    Margin = new Padding(0)
                };
                this.buttonMap[StatusKeys.Vehicle].SetHostedControl(this.vehicleLabel);
                // A click on the vehicle label is re-raised as VehicleClick, which MainForm uses
                // to open the vehicle manager.
                this.vehicleLabel.Click += new EventHandler(this.OnVehicleLabelClick);
            }

            /// <summary>
            /// Each connection status maps to indicator ranks. Disconnected sets both to Primary,
            /// Connecting sets both to Secondary, and Connected sets both to Tertiary.
            /// InterfaceOnly sets the interface to Tertiary and drops the ECU to Primary only when
            /// coming from Connected. Coming from Connecting, the ECU keeps Secondary.
            /// </summary>
            public Core.ConnectionStatus ConnectionState
            {
                set
                {
                    if (this.connectionState != value)
                    {
                        switch (value)
                        {
                            case Core.ConnectionStatus.Disconnected:
                                this.interfaceStatus.State = Rank.Primary;
                                this.ecuStatus.State = Rank.Primary;
                                break;
                            case Core.ConnectionStatus.Connecting:
                                this.interfaceStatus.State = Rank.Secondary;
                                this.ecuStatus.State = Rank.Secondary;
                                break;
                            case Core.ConnectionStatus.InterfaceOnly:
                                this.interfaceStatus.State = Rank.Tertiary;
                                // The check reads the previous state, so it must stay before the
                                // assignment to connectionState below.
                                if (this.connectionState == Core.ConnectionStatus.Connected)
                                {
                                    this.ecuStatus.State = Rank.Primary;
                                }
                                break;
                            case Core.ConnectionStatus.Connected:
                                this.interfaceStatus.State = Rank.Tertiary;
                                this.ecuStatus.State = Rank.Tertiary;
                                break;
                        }
                        this.connectionState = value;
                        // Both indicators repaint at once after the ranks change, rather than
                        // waiting for the next paint cycle.
                        this.ecuStatus.Refresh();
                        this.interfaceStatus.Refresh();
                    }
                }
            }

            /// <summary>
            /// Null or empty text hides the status cell. MainForm.StatusText relies on this to turn
            /// the "system ready" string into a hidden cell.
            /// </summary>
            public string StatusMessage
            {
                get { return this.buttonMap[StatusKeys.Status].Text; }
                set
                {
                    this.buttonMap[StatusKeys.Status].Text = value;
                    if (string.IsNullOrEmpty(value))
                        this.buttonMap[StatusKeys.Status].Visible = false;
                    else
                        this.buttonMap[StatusKeys.Status].Visible = true;
                }
            }

            public string ErrorMessage
            {
                get { return this.buttonMap[StatusKeys.Error].Text; }
                set { this.buttonMap[StatusKeys.Error].Text = value; }
            }

            /// <summary>
            /// MainForm passes null when the ECU is not connected, which hides the rate cell. Any
            /// non-empty text shows it.
            /// </summary>
            public string RateText
            {
                set
                {
                    this.buttonMap[StatusKeys.Rate].Text = value;
                    this.buttonMap[StatusKeys.Rate].Visible = !string.IsNullOrEmpty(value);
                }
            }

            /// <summary>
            /// The cell width is taken from the auto-sized label plus 2 pixels, so the label must
            /// already have resized to the new text. The cell is shown even for an empty name.
            /// </summary>
            public string VehicleName
            {
                set
                {
                    this.vehicleLabel.Text = value;
                    this.buttonMap[StatusKeys.Vehicle].Width = this.vehicleLabel.Width + 2;
                    this.buttonMap[StatusKeys.Vehicle].Visible = true;
                }
            }

            public bool PlaybackVisible
            {
                set { this.buttonMap[StatusKeys.Playback].Visible = value; }
            }

            public string PlaybackText
            {
                set { this.buttonMap[StatusKeys.Playback].Text = value; }
            }

            /// <summary>
            /// The status timer polls this every tick. The change check stops the simulation text
            /// from being reassigned each second.
            /// </summary>
            public bool SimulationActive
            {
                set
                {
                    if (this.simulationActive != value)
                    {
                        this.simulationActive = value;
                        if (value)
                        {
                            this.buttonMap[StatusKeys.Simulation].Text = PayloadLoader.SimulationText();
                            this.buttonMap[StatusKeys.Simulation].Visible = true;
                        }
                        else
                        {
                            this.buttonMap[StatusKeys.Simulation].Text = string.Empty;
                            this.buttonMap[StatusKeys.Simulation].Visible = false;
                        }
                    }
                }
            }

            /// <summary>
            /// On each off-to-on change a new icon control is created and hosted. On each on-to-off
            /// change the hosted control is removed by passing null, and the cell is hidden.
            /// </summary>
            public bool UploadActive
            {
                set
                {
                    if (this.uploadActive != value)
                    {
                        this.uploadActive = value;
                        if (value)
                        {
                            this.buttonMap[StatusKeys.Upload].SetHostedControl(new UserControl()
                            {
                                BackgroundImage = Images.BitmapImage043,
                                BackgroundImageLayout = ImageLayout.Center,
                                BackColor = Color.Transparent,
                                Width = 24
                            });
                            this.buttonMap[StatusKeys.Upload].Visible = true;
                        }
                        else
                        {
                            this.buttonMap[StatusKeys.Upload].SetHostedControl(null);
                            this.buttonMap[StatusKeys.Upload].Visible = false;
                        }
                    }
                }
            }

            /// <summary>
            /// Hiding the cell also clears its text, so an old protocol name is not shown on the
            /// next connection before new data arrives.
            /// </summary>
            internal bool ProtocolVisible
            {
                set
                {
                    if (this.protocolVisible != value)
                    {
                        this.protocolVisible = value;
                        if (value)
                        {
                            this.buttonMap[StatusKeys.Protocol].Visible = true;
                        }
                        else
                        {
                            this.buttonMap[StatusKeys.Protocol].Text = string.Empty;
                            this.buttonMap[StatusKeys.Protocol].Visible = false;
                        }
                    }
                }
            }

            internal string ProtocolText
            {
                set { this.buttonMap[StatusKeys.Protocol].Text = value; }
            }

            /// <summary>
            /// A new warning replaces any earlier click action. The status bar is painted first so
            /// the hosted icon has a screen position before the balloon opens 40 pixels above it
            /// for 8000 ms. Each call creates a new ToolTip, which also shows the message while
            /// hovering.
            /// </summary>
            public void ShowWarning(string caption, string message, Action action)
            {
                this.warningClickAction = action;
                this.buttonMap[StatusKeys.Warning].Visible = true;
                Control c = this.buttonMap[StatusKeys.Warning].HostedControl;
                this.parent.Update();
                ToolTip tip = new ToolTip()
                {
                    ToolTipTitle = caption,
                    ToolTipIcon = ToolTipIcon.Info
                };
                tip.SetToolTip(c, message);
                tip.Show(message, c, 0, -40, 8000);
            }

            private void ClearWarning()
            {
                this.warningClickAction = null;
                this.buttonMap[StatusKeys.Warning].Visible = false;
            }

            /// <summary>
            /// The action is copied and then cleared before it runs, so the icon is gone even if
            /// the action throws. Exceptions from the action are swallowed so a click never reaches
            /// the form's error path.
            /// </summary>
            private void OnWarningClick(object sender, EventArgs e)
            {
                try
                {
                    Action act = this.warningClickAction;
                    ClearWarning();
                    if (act != null)
                        act();
                }
                catch
                { }
            }

            private void OnVehicleLabelClick(object sender, EventArgs e)
            {
                OnVehicleClick(EventArgs.Empty);
            }

            internal event EventHandler VehicleClick;
            private void OnVehicleClick(EventArgs e)
            {
                EventHandler handler = this.VehicleClick;
                if (handler != null)
                {
                    handler(this, e);
                }
            }

            private StatusIndicator interfaceStatus, ecuStatus;
            private UserControl warningStatus;
            private Label vehicleLabel;
            private Action warningClickAction;
            private ColumnLayoutControl parent;
            private Dictionary<string, TimedTextControl> buttonMap;
            private Core.ConnectionStatus connectionState;
            private bool simulationActive;
            private bool uploadActive;
            private bool protocolVisible;
        }

        /// <summary>
        /// The title comes from the assembly's AssemblyTitleAttribute and is cached in a static
        /// field after the first read. Index 0 assumes that attribute is present. Data and document
        /// folder names, the placeholder table and exported file names all depend on this value.
        /// </summary>
        public static string AppTitle
        {
            get
            {
                if (string.IsNullOrEmpty(appTitle))
                {
                    appTitle = ((AssemblyTitleAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), true)[0]).Title;
                }
                return appTitle;
            }
        }

        /// <summary>
        /// Builds the caption by formatting AppTitle into a format string from PayloadLoader.
        /// </summary>
        public static string AppCaption
        {
            get { return string.Format(PayloadLoader.AboutFormat(), AppTitle); }
        }

        public static Version AppVersion
        {
            get { return appVersion; }
        }

        public static Form MainWindow
        {
            get { return mainWindow; }
        }

        public static IAppContext Host
        {
            get { return host; }
        }

        /// <summary>
        /// VerifyAssemblies and the status timer set this only to true, and the setter is private,
        /// so once set it stays true for the process.
        /// </summary>
        internal static bool TrialExpired
        {
            get { return trialExpired; }
            private set { trialExpired = value; }
        }

        /// <summary>
        /// Setup order matters. Preferences must exist before the culture is set and
        /// InitializeComponent runs. The status cells must exist before StatusPanel wraps them. The
        /// context must exist before the plugin context, pages, plugins and upload state use it.
        /// </summary>
        public MainForm(string[] args)
        {
            isLoading = true;
            deviceWindow = new DeviceChangeWindow();
            pages = new Dictionary<string, Control>();
            pageMenuItems = new Dictionary<string, ToolStripMenuItem>();
            // Keeps a smoothed cycle time. OnCycleCompleted resets it whenever monitoring stops or
            // the ECU disconnects.
            rateAverage = new WelmeBex.Controls.SimpleMovingAverage(0.9);
            persistentError = string.Empty;
            // rateThrottle gates the rate and response-time text in OnCycleCompleted. dataThrottle
            // gates the per-sample work in OnPidDataReceived.
            rateThrottle = new WelmeBex.Controls.TimedFlag(250);
            dataThrottle = new WelmeBex.Controls.TimedFlag(250);

            isLoading = true;
            //Prevent visibility until form is finalized for display
            this.Visible = false;

            // Preferences are loaded here, before the culture and window state are read from them.
            // The command-line flag that deletes the settings file is handled later in the
            // constructor.
            LoadUserSettings();

            WelmeBex.Resources.Localization.SetCulture(preferences.Editor.Culture);

            InitializeComponent();
            // The saved window state replaces the designer's Maximized before the form has its
            // window: under Mono, a change from Maximized to Normal after that but before the first
            // show leaves the page container stacked above the status bar, which stays blank.
            if (preferences.Search.StartHidden)
            {
                // A saved Minimized state is restored as Normal, so the application does not start
                // minimized.
                if (preferences.Search.WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                else
                {
                    WindowState = preferences.Search.WindowState;
                }
            }

            // Links each status key to the cell InitializeComponent created for it. StatusPanel
            // does all its cell lookups through this map.
            Dictionary<string, TimedTextControl> dic = new Dictionary<string, TimedTextControl>()
            {
                {StatusPanel.StatusKeys.Protocol, protocolItem},
                {StatusPanel.StatusKeys.Simulation, simulationItem},
                {StatusPanel.StatusKeys.Status, statusItem},
                {StatusPanel.StatusKeys.Upload, uploadItem},
                {StatusPanel.StatusKeys.Ecu, ecuItem},
                {StatusPanel.StatusKeys.Error, errorItem},
                {StatusPanel.StatusKeys.Interface, interfaceItem},
                {StatusPanel.StatusKeys.Warning, warningItem},
                {StatusPanel.StatusKeys.Rate, rateItem},
                {StatusPanel.StatusKeys.Playback, playbackItem},
                {StatusPanel.StatusKeys.Vehicle, vehicleItem},
            };

            statusPanel = new StatusPanel(statusBar, dic);
            statusPanel.VehicleClick += new EventHandler(OnVehicleStatusClick);
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.Text = AppTitle;
            // The static reference lets CloseMainWindow and the MainWindow property reach this
            // form. A second MainForm would replace it.
            mainWindow = this;

            // Handled after the window is set up but before any component reads the settings file.
            HandleCommandLineArguments(args);

            ((LicenseManagerBase)ApiClient.IsTrial).StateChanged += new EventHandler(OnLicenseStateChanged);
            // The refresh comes after the StateChanged subscription above, so any state change it
            // raises already reaches OnLicenseStateChanged and the activation warning.
            ApiClient.IsTrial.Refresh();
            // OnLoad and OnClosing check this flag. It is set before the remaining setup runs.
            initialized = true;
            this.Disposed += new EventHandler(this.OnFormDisposed);
            // The application-name placeholder and the data-mapping descriptors are registered
            // before any page or plugin that resolves them is created.
            HostEvents.DirectoryHelper.Placeholders.Add(PayloadLoader.AppNameKey(), AppTitle);
            HostEvents.DataMapping.Register(HostEvents.BoundValueSource.CreateDescriptor());
            HostEvents.DataMapping.Register(HostEvents.FormulaValueSource.CreateDescriptor());
            HostEvents.DataMapping.Register(PidListItem.Descriptor);
            HostEvents.DataMapping.Register(PidSpecItem.Descriptor);
            Core.UnitRegistry.Initialize();
            // The context is still null at this point, so UpdateMenuView only sets menu visibility
            // and the native loader now. Its context-dependent half runs on later license changes.
            UpdateMenuView();
            // This second StateChanged subscription handles license reloads. The first one shows
            // the activation warning, and both fire on every change.
            ApiClient.IsTrial.StateChanged += new EventHandler(OnLicenseChanged);
            // The "system ready" text maps to an empty status message, so the status cell starts
            // hidden.
            StatusText = WelmeBex.Resources.General.Strings.SystemReadyText;
            ConnectionState = Core.ConnectionStatus.Disconnected;

            // The start page falls back to Settings when remembering is off or no name is saved.
            // It also falls back when the saved name is Exit, which would otherwise close the
            // window as soon as it was selected.
            if (preferences.Search.LayoutName == PageKeys.Exit || !preferences.Search.RememberState || string.IsNullOrEmpty(preferences.Search.LayoutName))
                preferences.Search.LayoutName = PageKeys.Settings;

            ecuModel = new Core.EcuSelectionModel();
            ecuModel.Initialize(Protection.Guard.GetToken());
            ecuModel.Options.Save(preferences.Recent.Document);
            // Connection-model events may arrive on a worker thread. Each handler moves its UI
            // work onto the UI thread.
            ecuModel.Connection.EcuSelectionRequired += new EventHandler<Core.EcuSelectionEventArgs>(OnEcuSelectionRequired);
            ecuModel.Status.ConnectionChanged += new EventHandler<Core.DataChangedEventArgs>(OnConnectionChanged);
            ecuModel.MessageReceived += new EventHandler<Core.MessageEventArgs>(OnMessageReceived);

            // The message sink writes its log file under DataDirectory and is given the title, the
            // application version and the connection-model version.
            Session.MessageSink messageSink = new Session.MessageSink(ecuModel.DataSource, Path.Combine(DataDirectory, PayloadLoader.MessageLogFileName()), AppTitle, appVersion.ToString(), Core.EcuSelectionModel.Version.ToString());
            // The PID monitor wraps the connection model and the message sink. Its errors, data
            // samples, completed cycles and playback changes all report to this form.
            pidMonitor = new HostEvents.IPidMonitor(ecuModel, messageSink);
            pidMonitor.SetCulture(preferences.Editor.Culture);
            pidMonitor.ErrorOccurred += new EventHandler<HostEvents.ErrorEventArgs>(OnComponentError);
            pidMonitor.DataReceived += new EventHandler<HostEvents.DataEventArgs>(OnPidDataReceived);
            pidMonitor.CycleCompleted += new EventHandler<HostEvents.CycleEventArgs>(OnCycleCompleted);
            pidMonitor.Playback.StateChanged += new EventHandler<HostEvents.StateEventArgs>(OnPlaybackStateChanged);

            RecordStore recordStore = new RecordStore(pidMonitor, ecuModel);
            recordStore.ErrorOccurred += new EventHandler<HostEvents.ErrorEventArgs>(OnComponentError);
            // The vehicle store must be initialized with its folder before the vehicle manager
            // below loads vehicles.
            Vehicles.VehicleStore.Initialize(HostEvents.DirectoryHelper.GetVehicleFolder());

            Routing.NavigationService navigation;
            VehicleManagementForm vehicleManager;
            try
            {
                // A failed database upgrade is reported in the status bar, and startup continues.
                Vehicles.VehicleDatabase.Upgrade();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            // UpdateManager must be initialized before NavigationService, which takes its
            // InstallDirectory.
            UpdateManager.Initialize(DataDirectory);
            navigation = new Routing.NavigationService(UpdateManager.InstallDirectory, ApiClient.IsTrial, new Action<Online.Prompt>(OnNavigationPrompt));
            Vehicles.Catalog.Instance.Initialize(DataDirectory);
            vehicleManager = new VehicleManagementForm(this, ecuModel, pidMonitor, recordStore, navigation, this, DocumentsDirectory, this);
            vehicleManager.VehicleChanged += new EventHandler<Vehicles.VehicleEventArgs>(OnVehicleChanged);
            vehicleManager.UpdateRequired += new EventHandler<Vehicles.UpdateRequiredEventArgs>(OnUpdateRequired);
            // The vehicle manager and the navigation service refer to each other. The manager
            // receives navigation in its constructor, and navigation gets the manager afterwards.
            navigation.SetVehicleSource(vehicleManager);

            // The context bundles preferences, models, stores, folders and this form in its host
            // roles. Pages, plugins and ConnectionManager all read it, and the static Host
            // property exposes it.
            context = new DashboardContext(preferences, this, ecuModel, pidMonitor, recordStore, DocumentsDirectory, DataDirectory, deviceWindow, this, this, vehicleManager, this,
                new Session.UserSettings(DataDirectory, ecuModel, pidMonitor, recordStore, (HostEvents.IStatusReporter)this, (Session.ILogFolderProvider)this), navigation, messageSink);
            host = context;
            // The plugin context copies members of the context, so it can only be built once the
            // context exists.
            CreatePluginContext();
            // Loading vehicles can raise UpdateRequired. While isLoading is true, OnUpdateRequired
            // defers its message box until OnLoad.
            vehicleManager.LoadVehicles();
            ConnectionManager.Initialize(context);
            context.RefreshScheduler.VehicleSelected += new EventHandler(OnVehicleSelected);
            ButtonEnabledEventArgs.Reports.SetDirectory(DataDirectory);
            // Cloud is initialized with a null data source and then loads its state from
            // DataDirectory.
            ButtonEnabledEventArgs.Cloud.Initialize(context.Adapter, context.ResourceSource, context.DataStore, (Core.IDataSource)null, vehicleManager);
            ButtonEnabledEventArgs.Cloud.Load(DataDirectory);
            ButtonEnabledEventArgs.Cloud.ErrorOccurred += new EventHandler<HostEvents.ErrorEventArgs>(OnComponentError);
            try
            {
                // A failure to start sync is reported, and startup continues without it.
                ButtonEnabledEventArgs.Sync.Start(DataDirectory);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }

            // Only a valid license loads PID plugins, creates the calibration editor and enables
            // customization. UpdateMenuView repeats this on later license changes.
            if (ApiClient.IsTrial.CurrentLicense.IsValid)
            {
                LoadPidPlugins();
                calibrationEditor = new CalibrationTableEditor();
                calibrationEditor.AttachHost(context);
                context.Adapter.EnableFeature(Core.Feature.Customization);
            }

            try
            {
                context.Navigation.Start();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }

            // Pages must exist before the skin, the start page and the legacy plugins are applied.
            // UpdateConnectionMenu sets the Connect and Disconnect items from the initial
            // connection state.
            InitializePages();
            ApplyResourceStrings();
            UpdateConnectionMenu();

            if (ApiClient.IsTrial.CurrentLicense.IsValid)
            {
                // Legacy plugins load after the built-in pages, so buttons they add through
                // AddPage come after Exit in the strip. The plugin manager item stays hidden when
                // there are no legacy or PID plugins.
                LoadLegacyPlugins();
                if (legacyPlugins.Items.Count == 0 && !PluginRegistry.HasPlugins)
                {
                    pluginManagerMenuItem.Visible = false;
                }
            }

            // VerifyAssemblies may create the TrialState that the status timer acts on. OnLoad
            // checks again only if nothing was found here.
            VerifyAssemblies();
            UpdateUploadState();
            context.Adapter.Sharing.SetEnabled(context.Toolbar.Options.ShareData);

            // The saved page may belong to a plugin that is no longer loaded, in which case
            // Settings is used instead.
            if (!pages.ContainsKey(preferences.Search.LayoutName))
                preferences.Search.LayoutName = PageKeys.Settings;
            SelectView(preferences.Search.LayoutName);
            // SelectView shows the page and records it in preferences. SelectButton keeps the
            // strip highlight in step with it.
            buttonStrip.SelectButton(preferences.Search.LayoutName);
            try
            {
                // Failing to load saved monitor state is ignored, and the monitor keeps its
                // defaults.
                pidMonitor.LoadState(DataDirectory);
            }
            catch { }

            // The skin needs the page controls, so it is applied after InitializePages.
            ApplySkin(ColorTheme);
            UpdateVehicleStatus();

            // These are static events on the gauge control classes. Errors from any instance of
            // those controls are forwarded to HandleError.
            WelmeBex.Controls.Gauge.ErrorOccurred += new EventHandler<WelmeBex.Controls.ExceptionEventArgs>(OnControlError);
            WelmeBex.Controls.PowerBar.ErrorOccurred += new EventHandler<WelmeBex.Controls.ExceptionEventArgs>(OnControlError);
            WelmeBex.Controls.RoundedLabel.ErrorOccurred += new EventHandler<WelmeBex.Controls.ExceptionEventArgs>(OnControlError);
            WelmeBex.Controls.LinearGauge.ErrorOccurred += new EventHandler<WelmeBex.Controls.ExceptionEventArgs>(OnControlError);

            pidMonitor.SetPlotHost((HostEvents.IPlotHost)this);
            // Registration runs on a background thread, so startup does not wait for it.
            UiDispatcher.RunInBackground(new MethodInvoker(RegisterInstallation));
            AutoUpdater.Start(context);
        }

        /// <summary>
        /// Arguments from index 1 onward are checked, and index 0 is not examined. An argument that
        /// equals "fc" after lowercasing and trimming dashes from both ends deletes the settings
        /// file; "--FC" and "-fc-" both match. Any failure is ignored.
        /// </summary>
        private void HandleCommandLineArguments(string[] args)
        {
            try
            {
                if ((args != null && args.Length > 1))
                {
                    for (int i = 1; (i < args.Length); i = (i + 1))
                    {
                        if (args[i].ToLower().Trim('-') == "fc")
                        {
                            string fileName = SettingsFilePath;
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates a TrialState in three cases. The first is when the guard reports the process as
        /// compromised. The second is when the referenced assembly named obdAssemblyName is not
        /// loaded or fails IsTampered with assemblyKey. The third is when the assembly whose file
        /// name matches serviceAssemblyFileName is not loaded or fails IsTampered with the guard's
        /// service key. Any of these sets TrialExpired.
        /// </summary>
        private void VerifyAssemblies()
        {
            if (Protection.Guard.IsCompromised)
            {
                trialState = new TrialState();
            }
            else
            {
                // The matching reference is loaded explicitly so that it appears in the AppDomain
                // scan below. A failure in Assembly.Load propagates to the caller.
                AssemblyName obdName = Assembly.GetExecutingAssembly().GetReferencedAssemblies().Where(a => a.FullName.Equals(obdAssemblyName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (obdName != null)
                {
                    Assembly.Load(obdName);
                }
                Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
                Assembly obdAsm = asms.Where(a => a.FullName.Equals(obdAssemblyName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if ((obdAsm == null) || (Protection.Guard.IsTampered(obdAsm, assemblyKey)))
                {
                    trialState = new TrialState();
                }
                else
                {
                    // The service assembly is matched by the file name of its location rather than
                    // by its full name.
                    Assembly obdServiceAsm = asms.Where(a => Path.GetFileName(a.Location).Equals(serviceAssemblyFileName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                    if ((obdServiceAsm == null) || (Protection.Guard.IsTampered(obdServiceAsm, Protection.Guard.ServiceKey)))
                    {
                        trialState = new TrialState();
                    }
                }
            }
            // trialState is an instance field, so one created by an earlier call also marks the
            // trial expired here.
            if ((trialState != null))
            {
                TrialExpired = true;
            }
        }

        /// <summary>
        /// Button order here sets the order of the strip. The five built-in pages are created with
        /// the shared context and added hidden to pagePanel, with layout suspended while they are
        /// added. The Window menu items are keyed the same way so SelectView can check the right
        /// one.
        /// </summary>
        private void InitializePages()
        {
            buttonStrip.AddButton(WelmeBex.Resources.General.Strings.SettingsText, PageKeys.Settings, Images.BitmapImage154);
            buttonStrip.AddButton(WelmeBex.Resources.General.Strings.DiagnosticsText, PageKeys.Diagnostics, Images.BitmapImage048);
            buttonStrip.AddButton(WelmeBex.Resources.General.Strings.MonitorsText, PageKeys.Monitors, Images.BitmapImage091);
            buttonStrip.AddButton(WelmeBex.Resources.General.Strings.DashboardsText, PageKeys.Dashboards, Images.BitmapImage027);
            buttonStrip.AddButton(WelmeBex.Resources.General.Strings.LogsText, PageKeys.Logs, Images.BitmapImage089);
            buttonStrip.AddButton(WelmeBex.Resources.General.Strings.ExitText, PageKeys.Exit, Images.BitmapImage063, true);
            buttonStrip.ItemSelected += new EventHandler<TextEventArgs>(OnPageSelected);
            buttonStrip.Font = this.Font;

            settingsPage = new MainTabs(context);
            diagnosticsPage = new DiagnosticsPage(context);
            monitorsPage = new MonitorTabsPage(context);
            dashboardsPage = new DashboardPageControl(context);
            logsPage = new DataTabsControl(context);

            pages.Add(PageKeys.Settings, settingsPage);
            pages.Add(PageKeys.Diagnostics, diagnosticsPage);
            pages.Add(PageKeys.Monitors, monitorsPage);
            pages.Add(PageKeys.Dashboards, dashboardsPage);
            pages.Add(PageKeys.Logs, logsPage);

            pagePanel.SuspendLayout();
            InitializeView(settingsPage);
            InitializeView(diagnosticsPage);
            InitializeView(monitorsPage);
            InitializeView(dashboardsPage);
            InitializeView(logsPage);
            pagePanel.ResumeLayout();

            pageMenuItems.Add(PageKeys.Settings, settingsMenuItem);
            pageMenuItems.Add(PageKeys.Diagnostics, diagnosticsMenuItem);
            pageMenuItems.Add(PageKeys.Monitors, monitorsMenuItem);
            pageMenuItems.Add(PageKeys.Dashboards, dashboardsMenuItem);
            pageMenuItems.Add(PageKeys.Logs, logsMenuItem);
        }

        /// <summary>
        /// May be called from any thread. The Yes/No box is shown on the UI thread, and the answer
        /// is passed back through SetAnswer.
        /// </summary>
        private void OnNavigationPrompt(Online.Prompt prompt)
        {
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                try
                {
                    bool accepted = MessageBox.Show(this, prompt.Message, prompt.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                    prompt.SetAnswer(accepted);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            }));
        }

        /// <summary>
        /// Writes the current culture's strings onto the menu bar and its items. Refresh reaches
        /// this method through ApplyResourcesRecursive(this), because the form itself implements
        /// IApplyResources.
        /// </summary>
        public void ApplyResourceStrings()
        {
            fileMenu.Text = WelmeBex.Resources.General.Strings.FileText;
            viewMenu.Text = WelmeBex.Resources.General.Strings.ViewText;
            windowMenu.Text = WelmeBex.Resources.General.Strings.WindowText;
            connectionMenu.Text = WelmeBex.Resources.General.Strings.ConnectionText;
            toolsMenu.Text = WelmeBex.Resources.General.Strings.ToolsText;
            helpMenu.Text = WelmeBex.Resources.General.Strings.HelpText;
            settingsMenuItem.Text = WelmeBex.Resources.General.Strings.SettingsText;
            diagnosticsMenuItem.Text = WelmeBex.Resources.General.Strings.DiagnosticsText;
            monitorsMenuItem.Text = WelmeBex.Resources.General.Strings.MonitorsText;
            dashboardsMenuItem.Text = WelmeBex.Resources.General.Strings.DashboardsText;
            logsMenuItem.Text = WelmeBex.Resources.General.Strings.LogsText;
            exitMenuItem.Text = WelmeBex.Resources.General.Strings.ExitText;
            statusBarMenuItem.Text = WelmeBex.Resources.General.Strings.StatusBarText;
            listViewMenuItem.Text = WelmeBex.Resources.General.Strings.ListViewText;
            connectMenuItem.Text = WelmeBex.Resources.General.Strings.ConnectText;
            disconnectMenuItem.Text = WelmeBex.Resources.General.Strings.DisconnectText;
            vehicleManagerMenuItem.Text = WelmeBex.Resources.General.Strings.VehicleManagerText;
            calibrationMenuItem.Text = WelmeBex.Resources.General.Strings.SensorCalibrationText;
            preferencesMenuItem.Text = WelmeBex.Resources.General.Strings.PreferencesText;
            userPidsMenuItem.Text = WelmeBex.Resources.General.Strings.UserDefinedPIDsText;
            pidInspectorMenuItem.Text = WelmeBex.Resources.General.Strings.PIDInspectorText;
            powerSaveMenuItem.Text = WelmeBex.Resources.General.Strings.PowerSaveSettingsText;
            pluginManagerMenuItem.Text = WelmeBex.Resources.General.Strings.PluginManagerText;
            skinEditorMenuItem.Text = WelmeBex.Resources.General.Strings.SkinEditorText;
            helpContentsMenuItem.Text = WelmeBex.Resources.General.Strings.HelpContentsText;
            licenseMenuItem.Text = WelmeBex.Resources.General.Strings.LicenseText;
            updatesMenuItem.Text = WelmeBex.Resources.General.Strings.UpdatesText;
            uploadEnabledMenuItem.Text = WelmeBex.Resources.General.Strings.EnabledText;
            privacyPolicyMenuItem.Text = WelmeBex.Resources.General.Strings.PrivacyPolicyText;
            dataUploadMenu.Text = PayloadLoader.DataUploadText();
        }

        /// <summary>
        /// The new modifier hides Control.Refresh. This version runs only when called through a
        /// MainForm or IRefreshable reference, and a call through a Control reference still just
        /// repaints. It relabels the strip buttons and then re-applies strings to every control
        /// that supports it.
        /// </summary>
        public new void Refresh()
        {
            buttonStrip.SetButtonText(WelmeBex.Resources.General.Strings.SettingsText, PageKeys.Settings);
            buttonStrip.SetButtonText(WelmeBex.Resources.General.Strings.DiagnosticsText, PageKeys.Diagnostics);
            buttonStrip.SetButtonText(WelmeBex.Resources.General.Strings.MonitorsText, PageKeys.Monitors);
            buttonStrip.SetButtonText(WelmeBex.Resources.General.Strings.DashboardsText, PageKeys.Dashboards);
            buttonStrip.SetButtonText(WelmeBex.Resources.General.Strings.LogsText, PageKeys.Logs);
            buttonStrip.SetButtonText(WelmeBex.Resources.General.Strings.ExitText, PageKeys.Exit);
            ApplyResourcesRecursive(this);
        }

        /// <summary>
        /// Walks depth first, parent before children. Each control that implements IApplyResources
        /// re-reads its own strings.
        /// </summary>
        private void ApplyResourcesRecursive(Control control)
        {
            if (control is WelmeBex.Resources.IApplyResources)
            {
                ((WelmeBex.Resources.IApplyResources)control).ApplyResourceStrings();
            }
            foreach (Control child in control.Controls)
            {
                ApplyResourcesRecursive(child);
            }
        }

        /// <summary>
        /// Setting forceClose makes OnClosing skip the exit confirmation.
        /// </summary>
        public static void CloseMainWindow()
        {
            ((MainForm)mainWindow).forceClose = true;
            mainWindow.Close();
        }

        /// <summary>
        /// The button strip and every page take the skin before ColorThemeChanged is raised, so
        /// listeners see already-themed pages.
        /// </summary>
        private void ApplySkin(Skin skin)
        {
            buttonStrip.Configure(skin);
            dashboardsPage.Configure(skin);
            logsPage.Configure(skin);
            settingsPage.Configure(skin);
            diagnosticsPage.Configure(skin);
            monitorsPage.Configure(skin);
            OnThemeChanged(new StatusArgs(skin));
        }

        /// <summary>
        /// Does nothing once the form is disposed. Connection exceptions go to the connection
        /// dialog. No-data, timeout and bus-busy errors are only logged. All other errors are
        /// logged with their details and shown in the error cell, with PayloadLoader's prefix and
        /// suffix text removed.
        /// </summary>
        private void HandleError(Exception exception)
        {
            if (!isDisposed)
            {
                if (exception is Core.ConnectionException)
                {
                    HandleConnectionException((Core.ConnectionException)exception);
                    return;
                }
                if (exception is global::Vehicle.Diagnostics.NoDataReceivedException || exception is TimeoutException || exception is Core.BusBusyException)
                {
                    context.Messages.Write(new Session.OutputLine(Session.LineKind.Error, exception.Message));
                    return;
                }
                if (context != null)
                {
                    context.Messages.Write(new Session.OutputLine(Session.LineKind.Error, exception.Message));
                    context.Messages.WriteException(exception);
                }
                string message = exception.Message;
                if (!string.IsNullOrEmpty(message))
                {
                    // Replace removes every occurrence of the prefix and suffix, not only at the
                    // ends of the message.
                    message = message.Replace(PayloadLoader.ErrorPrefix(), string.Empty).Replace(PayloadLoader.ErrorSuffix(), string.Empty);
                }
                // The ErrorMessage setter moves the update onto the UI thread. An empty result
                // falls back to PersistentError.
                ErrorMessage = message;
            }
        }

        /// <summary>
        /// Canceled connections are ignored. showingConnectionError stops a second dialog from
        /// stacking on the first when several failures arrive, and the finally block resets it even
        /// on the early return. After the dialog closes, the error is cleared. A result of
        /// Unit.Percent opens the progress dialog, and any other result starts a background
        /// connect.
        /// </summary>
        private void HandleConnectionException(Core.ConnectionException exception)
        {
            if (exception.Kind != Core.ConnectionErrorKind.Canceled)
            {
                InvokeSafe(() =>
                {
                    if (!showingConnectionError)
                    {
                        showingConnectionError = true;
                        try
                        {
                            using (DialogHost dialog = new DialogHost(false))
                            {
                                dialog.StartPosition = FormStartPosition.CenterParent;
                                dialog.Owner = this;
                                ConnectionErrorDialog errorDialog = new ConnectionErrorDialog(Visibility.Visible, exception.Message, exception.Details, exception.HelpLink);
                                dialog.SetContent(errorDialog);
                                dialog.ShowDialog(this);
                                ClearErrorMessage();
                                if (errorDialog.Result == Unit.Percent)
                                {
                                    ConnectionManager.Instance.ShowProgressDialog(this, true, false, null);
                                    return;
                                }
                                ConnectionManager.Instance.StartBackgroundConnect();
                            }
                        }
                        finally
                        {
                            showingConnectionError = false;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Does nothing once the form is disposed or disposing. From another thread it uses the
        /// synchronous Invoke, so the caller waits until the action has run. Exceptions are passed
        /// to HandleError, whose ErrorMessage setter comes back here and runs inline because it is
        /// then on the UI thread.
        /// </summary>
        private void InvokeSafe(MethodInvoker action)
        {
            if (!isDisposed && !this.Disposing)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            action();
                        }
                        catch (Exception ex)
                        {
                            HandleError(ex);
                        }
                    }));
                    return;
                }
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            }
        }

        /// <summary>
        /// Chooses Day when the time of day falls in [start, end), otherwise Night. With 07:00 to
        /// 19:00, 12:00 gives Day and 19:00 gives Night. A window that wraps past midnight, such as
        /// 20:00 to 06:00, matches no time, so the mode stays Night.
        /// </summary>
        private void UpdateThemeForTime(DateTime now)
        {
            if (preferences != null && preferences.Editor.Layout.IsEnabled)
            {
                ThemeMode mode;
                if (now.TimeOfDay >= preferences.Editor.Layout.StartTime.TimeOfDay && now.TimeOfDay < preferences.Editor.Layout.EndTime.TimeOfDay)
                {
                    mode = ThemeMode.Day;
                }
                else
                {
                    mode = ThemeMode.Night;
                }
                // The skin is re-applied only when the mode actually changes, not on every timer
                // tick.
                if (mode != preferences.Editor.Unit)
                {
                    preferences.Editor.Unit = mode;
                    ApplySkin(ColorTheme);
                }
            }
        }

        /// <summary>
        /// Preferences come from two files in DataDirectory: the main settings file and the window
        /// settings file.
        /// </summary>
        private void LoadUserSettings()
        {
            preferences = new PreferenceStore(SettingsFilePath, WindowSettingsPath);
        }

        public void ClearError()
        {
            ClearErrorMessage();
        }

        private void ClearErrorMessage()
        {
            InvokeSafe(new MethodInvoker(ClearErrorText));
        }

        public void DisplayError(Exception ex)
        {
            HandleError(ex);
        }

        /// <summary>
        /// The status bar is docked over the bottom of the content area. While it is shown, the
        /// content panel gets bottom padding equal to its height so mainTable is not covered. The
        /// designer's 23-pixel padding matches the bar's 23-pixel height.
        /// </summary>
        private bool StatusBarVisible
        {
            get { return statusBar.Visible; }
            set
            {
                statusBar.Visible = value;
                if (value)
                {
                    toolStripContainer.ContentPanel.Padding = new Padding(0, 0, 0, statusBar.Height);
                    return;
                }
                toolStripContainer.ContentPanel.Padding = new Padding(0);
            }
        }

        /// <summary>
        /// A column-0 width of 0 means the list panel is hidden. Hiding saves the current width, 84
        /// from the designer, in listViewWidth, and showing restores that saved width.
        /// </summary>
        private bool ListViewVisible
        {
            get { return mainTable.ColumnStyles[0].Width != 0f; }
            set
            {
                if (value)
                {
                    mainTable.ColumnStyles[0].Width = listViewWidth;
                    return;
                }
                listViewWidth = mainTable.ColumnStyles[0].Width;
                mainTable.ColumnStyles[0].Width = 0f;
            }
        }

        /// <summary>
        /// Only the list panel and status bar modes are handled. Any other mode does nothing.
        /// </summary>
        public void ToggleWindowMode(Shell.WindowMode onWindowMode)
        {
            if (onWindowMode == Shell.WindowMode.ListViewPanel)
            {
                ListViewVisible = !ListViewVisible;
            }
            else if (onWindowMode == Shell.WindowMode.StatusBar)
            {
                StatusBarVisible = !StatusBarVisible;
            }
        }

        public void SetWindowMode(Shell.WindowMode windowMode, bool isOn)
        {
            if (windowMode == Shell.WindowMode.ListViewPanel)
            {
                ListViewVisible = isOn;
            }
            else if (windowMode == Shell.WindowMode.StatusBar)
            {
                StatusBarVisible = isOn;
            }
        }

        public Form TopLevelForm
        {
            get { return this; }
        }

        public void ChangeDashboard(bool goForward)
        {
            dashboardsPage.MoveToDashboard(goForward);
        }

        /// <summary>
        /// License validity drives the licensed menu items, the native loader, the customization
        /// feature, the calibration editor and the simulator. Separately, the plugin manager item
        /// is hidden when legacyPlugins is null or neither legacy nor PID plugins exist, whatever
        /// the license.
        /// </summary>
        private void UpdateMenuView()
        {
            bool flag = ApiClient.IsTrial.CurrentLicense.IsValid;
            this.calibrationMenuItem.Visible = flag;
            this.userPidsMenuItem.Visible = flag;
            this.pluginManagerMenuItem.Visible = flag;
            this.toolsSeparator1.Visible = flag;

            if ((legacyPlugins == null) || (legacyPlugins.Items.Count == 0 && !PluginRegistry.HasPlugins))
            {
                this.pluginManagerMenuItem.Visible = false;
            }
            // Memory release is required exactly when the license is not valid.
            Reporting.Options.ReleaseMemoryRequired = !flag;
            if (flag)
            {
                NativeLoader.Initialize(DataDirectory);
                if (context != null)
                {
                    context.Adapter.EnableFeature(Core.Feature.Customization);
                }
            }
            else
            {
                NativeLoader.Shutdown();
                if (context != null)
                {
                    context.Adapter.DisableFeature(Core.Feature.Customization);
                }
            }
            // The editor is created on a change to valid and dropped on a change to invalid. The
            // simulator is also switched off when the license is invalid.
            if ((context != null))
            {
                if (flag)
                {
                    if ((calibrationEditor == null))
                    {
                        calibrationEditor = new CalibrationTableEditor();
                        calibrationEditor.AttachHost(context);
                    }
                }
                else
                {
                    calibrationEditor = null;
                    context.Adapter.Simulator.SetEnabled(false);
                }
            }
        }

        /// <summary>
        /// Every page fills pagePanel and starts hidden. SelectView makes one visible at a time.
        /// </summary>
        private void InitializeView(Control c)
        {
            c.Dock = DockStyle.Fill;
            c.Visible = false;
            pagePanel.Controls.Add(c);
        }

        /// <summary>
        /// The current page is the first visible child of pagePanel. Choosing the current page
        /// again only calls PageReactivated. Otherwise the old page is hidden and deactivated, and
        /// the new page is shown and recorded in preferences. The matching Window menu item is
        /// checked, the page is activated, and it is reset if it is IResettable. Exit closes the
        /// form, and other unknown keys are ignored.
        /// </summary>
        private void SelectView(string option)
        {
            if (pages.ContainsKey(option))
            {
                Control newControl = pages[option];
                Control oldControl = null;
                foreach (Control item in pagePanel.Controls)
                {
                    if (item.Visible)
                    {
                        oldControl = item;
                        break;
                    }
                }

                if (newControl == oldControl)
                {
                    if (newControl is WelmeBex.Interfaces.IPage)
                        ((WelmeBex.Interfaces.IPage)newControl).PageReactivated();
                    return;
                }

                if (oldControl != null)
                {
                    oldControl.Visible = false;
                    if (oldControl is WelmeBex.Interfaces.IPage)
                        ((WelmeBex.Interfaces.IPage)oldControl).PageActive = false;
                }
                newControl.Visible = true;
                // Storing the key here is what OnClosing saves and the next start restores.
                this.preferences.Search.LayoutName = option;
                foreach (KeyValuePair<string, ToolStripMenuItem> pair in this.pageMenuItems)
                {
                    pair.Value.Checked = pair.Key.Equals(option);
                }
                if (newControl is WelmeBex.Interfaces.IPage)
                    ((WelmeBex.Interfaces.IPage)newControl).PageActive = true;
                if (newControl is IResettable)
                {
                    ((IResettable)newControl).Reset();
                }
            }
            else
            {
                if (option == PageKeys.Exit)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Shows the current vehicle's name, or its description when the name is blank, and empty
        /// text when there is no vehicle. It does nothing before the context exists.
        /// </summary>
        private void UpdateVehicleStatus()
        {
            if (context != null)
            {
                Core.VehicleProfile vehicle = context.RefreshScheduler.GetCurrentVehicle();
                if (vehicle != null)
                {
                    string name = vehicle.Name;
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        name = vehicle.Description;
                    }
                    statusPanel.VehicleName = name;
                    return;
                }
                statusPanel.VehicleName = string.Empty;
            }
        }

        /// <summary>
        /// One option drives the menu check, the message sink, the export item and the upload icon.
        /// Setting Checked here raises CheckedChanged only when the value differs.
        /// OnUploadEnabledChanged then writes back the same value and calls this again, and that
        /// second pass changes nothing, so the loop stops.
        /// </summary>
        private void UpdateUploadState()
        {
            bool enabled = context.Toolbar.Options.UploadEnabled;
            uploadEnabledMenuItem.Checked = enabled;
            context.Messages.SetUploadEnabled(enabled);
            exportDataMenuItem.Enabled = enabled;
            statusPanel.UploadActive = enabled;
        }

        /// <summary>
        /// An update check runs only with a valid license, checking enabled, and at least seven
        /// whole days since LastChecked in UTC. After 6 days 23 hours, Days is 6, so no check is
        /// made. The check itself runs on a background thread.
        /// </summary>
        private void CheckForUpdatesIfDue()
        {
            if (((LicenseManagerBase)ApiClient.IsTrial).IsValid && preferences.Editor.CheckForUpdates)
            {
                if ((DateTime.UtcNow - preferences.Editor.LastChecked).Days >= 7)
                {
                    UiDispatcher.RunInBackground(new MethodInvoker(CheckForUpdates));
                }
            }
        }

        private string SettingsFilePath
        {
            get { return Path.Combine(DataDirectory, PayloadLoader.SettingsFileName()); }
        }

        private string WindowSettingsPath
        {
            get { return Path.Combine(DataDirectory, PayloadLoader.WindowSettingsFileName()); }
        }

        /// <summary>
        /// Resolves to the title folder under the common application data folder. It is created on
        /// first access, and the path is cached in a static field.
        /// </summary>
        public static string DataDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(dataDirectory))
                {
                    string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppTitle);
                    HostEvents.DirectoryHelper.EnsureDirectoryExists(path);
                    dataDirectory = path;
                }
                return dataDirectory;
            }
        }

        /// <summary>
        /// Resolves to the title folder under the user's Personal folder, created on first access
        /// and cached.
        /// </summary>
        public static string DocumentsDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(documentsDirectory))
                {
                    string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), AppTitle);
                    DirectoryInfo directory = new DirectoryInfo(path);
                    if (!directory.Exists)
                    {
                        directory.Create();
                    }
                    documentsDirectory = path;
                }
                return documentsDirectory;
            }
        }

        /// <summary>
        /// This field removes repeated values before the UI update is queued, and StatusPanel
        /// removes them again on the UI thread.
        /// </summary>
        public Core.ConnectionStatus ConnectionState
        {
            set
            {
                if (connectionState != value)
                {
                    connectionState = value;
                    InvokeSafe(() => statusPanel.ConnectionState = value);
                }
            }
        }

        public string StatusText
        {
            set
            {
                // The value is copied before marshalling. Inside, the "system ready" string
                // becomes empty so the cell hides. The comparison stops the once-per-second timer
                // from rewriting unchanged text.
                string text = value;
                InvokeSafe(() =>
                {
                    if (text.Equals(WelmeBex.Resources.General.Strings.SystemReadyText))
                    {
                        text = string.Empty;
                    }
                    if (!statusPanel.StatusMessage.Equals(text))
                    {
                        statusPanel.StatusMessage = text;
                    }
                });
            }
        }

        /// <summary>
        /// Shows the playback label alone, or the label, a separator and the file name when a name
        /// is known.
        /// </summary>
        private void ShowPlaybackStatus(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                StatusText = WelmeBex.Resources.General.Strings.PlayingBackDataText;
                return;
            }
            StatusText = string.Concat(WelmeBex.Resources.General.Strings.PlayingBackDataText, PayloadLoader.PlaybackSeparator(), fileName);
        }

        public string ErrorMessage
        {
            set
            {
                // An empty value falls back to PersistentError, so clearing the error cell reveals
                // any persistent error instead of blanking it.
                string text = value;
                InvokeSafe(() =>
                {
                    if (string.IsNullOrEmpty(text))
                    {
                        text = PersistentError;
                    }
                    statusPanel.ErrorMessage = text;
                });
            }
        }

        /// <summary>
        /// Shows the smoothed response time only while the ECU is connected. Otherwise null hides
        /// the rate cell.
        /// </summary>
        public int ProgressValue
        {
            set
            {
                InvokeSafe(() =>
                {
                    if (ecuModel.Status.IsConnected)
                    {
                        statusPanel.RateText = string.Format(PayloadLoader.ResponseTimeFormat(), value);
                        return;
                    }
                    statusPanel.RateText = null;
                });
            }
        }

        /// <summary>
        /// Shows the sample rate only while the ECU is connected. Otherwise null hides the rate
        /// cell.
        /// </summary>
        public double CurrentRate
        {
            set
            {
                InvokeSafe(() =>
                {
                    if (ecuModel.Status.IsConnected)
                    {
                        statusPanel.RateText = string.Format(PayloadLoader.RateFormat(), value);
                        return;
                    }
                    statusPanel.RateText = null;
                });
            }
        }

        /// <summary>
        /// Setting a persistent error calls ClearError. That writes an empty ErrorMessage, which
        /// falls back to the new persistent value and shows it.
        /// </summary>
        private string PersistentError
        {
            get { return persistentError; }
            set
            {
                persistentError = value;
                ClearError();
            }
        }

        /// <summary>
        /// Starts the status timer first. Auto-connect, the disclaimer and the usage prompt run
        /// before base.OnLoad, so Load subscribers run after them. The form is shown and loading
        /// ends only after that. Then any deferred UpdateRequired message runs and the weekly
        /// update check starts.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                statusTimer.Enabled = true;
                if (initialized)
                {
                    if (preferences.Editor.AutoConnect && ((LicenseManagerBase)ApiClient.IsTrial).IsValid)
                    {
                        ConnectionManager.Instance.ShowProgressDialog(this, false, false, null);
                    }
                    Dialogs.ShowDisclaimer(this, preferences);
                    Dialogs.PromptAnonymousUsage(this, preferences);
                    base.OnLoad(e);
                    // StartHidden is set from RememberLayout at the previous close. When it is
                    // set, the saved size and location are applied here.
                    if (preferences.Search.StartHidden)
                    {
                        this.SuspendLayout();
                        // Under Mono the designer's CenterScreen is applied at the first show and
                        // would move the restored window.
                        StartPosition = FormStartPosition.Manual;
                        Size = preferences.Search.WindowSize;
                        Location = preferences.Search.WindowLocation;
                        this.ResumeLayout();
                    }
                    else
                    {
                        // Without a saved layout, the current bounds become the stored baseline.
                        preferences.Search.WindowSize = Size;
                        preferences.Search.WindowLocation = Location;
                    }
                    // Checks again at load time when the constructor's check found nothing.
                    if (trialState == null)
                    {
                        VerifyAssemblies();
                    }
                    this.Visible = true;
                    isLoading = false;
                    // Holds at most one deferred action. OnUpdateRequired overwrites it, so only
                    // the latest message survives loading.
                    if (pendingAction != null)
                    {
                        pendingAction();
                        pendingAction = null;
                    }
                    CheckForUpdatesIfDue();
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation unless forceClose is set, and saves the "show again" choice. A
        /// cancelled close reselects the current page's button, because the Exit button is the one
        /// that started the close. Otherwise it stops monitoring, disconnects, closes navigation
        /// and the message sink, and refreshes the log views. It then saves window state,
        /// preferences and monitor state, unloads PID plugins and raises ApplicationClosing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!initialized)
            {
                base.OnClosing(e);
                return;
            }
            bool close = true;
            if (preferences.Editor.ConfirmExit && !forceClose)
            {
                using (DialogHost dialog = new DialogHost(false))
                {
                    ExitConfirmationControl confirmation = new ExitConfirmationControl();
                    dialog.SetContent(confirmation);
                    if (dialog.ShowDialog(this) == DialogResult.No)
                    {
                        close = false;
                    }
                    preferences.Editor.ConfirmExit = confirmation.ShowAgain;
                }
            }
            if (!close)
            {
                e.Cancel = true;
                buttonStrip.SelectButton(preferences.Search.LayoutName);
                return;
            }
            base.OnClosing(e);
            pidMonitor.SetRunning(false);
            pidMonitor.Stop();
            pidMonitor.Close();
            // Each of these shutdown steps ignores its own failure, so the preferences and state
            // below are still saved.
            try
            {
                if (ecuModel.Status.IsConnected)
                {
                    ecuModel.Connection.Disconnect();
                }
            }
            catch
            {
            }
            try
            {
                context.Navigation.Close();
            }
            catch
            {
            }
            try
            {
                context.Messages.Close();
            }
            catch
            {
            }
            logsPage.RefreshViews();
            preferences.Search.WindowState = WindowState;
            // The constructor and OnLoad restore the window state and bounds only when this flag
            // was saved as true.
            preferences.Search.StartHidden = preferences.Search.RememberLayout;
            preferences.Save();
            pidMonitor.SaveState(DataDirectory);
            if (ApiClient.IsTrial.CurrentLicense.IsValid)
            {
                UnloadPidPlugins();
            }
            try
            {
                OnShutdown(EventArgs.Empty);
            }
            catch
            {
            }
            this.Visible = false;
        }

        /// <summary>
        /// Size and location are recorded only after loading and only in the Normal state, so
        /// maximized bounds never overwrite the restored ones.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (!isLoading && WindowState == FormWindowState.Normal && preferences != null)
            {
                preferences.Search.WindowSize = Size;
            }
            base.OnSizeChanged(e);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            if (!isLoading && WindowState == FormWindowState.Normal)
            {
                preferences.Search.WindowLocation = Location;
            }
            base.OnLocationChanged(e);
        }

        /// <summary>
        /// Each message gets default processing first and is then passed to the device-change
        /// window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
                deviceWindow.ProcessDeviceChange(m);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// During playback, the remaining-time text is updated. Otherwise an item whose Kind is the
        /// Standard instance, compared by reference, updates the protocol cell from the item's
        /// description.
        /// </summary>
        private void OnPidDataReceived(object sender, HostEvents.DataEventArgs e)
        {
            try
            {
                // The status bar follows the data at most once per 250 ms, not once per sample.
                if (!dataThrottle.IsActive())
                {
                    return;
                }
                if (pidMonitor.Playback.IsPlaying)
                {
                    InvokeSafe(new MethodInvoker(UpdatePlaybackTime));
                }
                else if (object.ReferenceEquals(e.Item.Kind, Core.DataKind.Defaults.Standard))
                {
                    string text = string.Format(PayloadLoader.ProtocolFormat(), ((Core.DataItem)e.Item).Description);
                    UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                    {
                        try
                        {
                            statusPanel.ProtocolText = text;
                        }
                        catch (Exception ex)
                        {
                            HandleError(ex);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnComponentError(object sender, HostEvents.ErrorEventArgs e)
        {
            HandleError(e.Exception);
        }

        /// <summary>
        /// The average is reset while monitoring is stopped or the ECU is disconnected, so stale
        /// cycles do not mix into the next session. Time-based mode shows the rounded average cycle
        /// time. Other modes show the rate rounded to one decimal, so 12.36 becomes 12.4.
        /// </summary>
        private void OnCycleCompleted(object sender, HostEvents.CycleEventArgs e)
        {
            try
            {
                if (!pidMonitor.IsRunning || !ecuModel.Status.IsConnected)
                {
                    rateAverage.Reset();
                }
                double average = rateAverage.Add((double)e.Elapsed.Milliseconds);
                if (rateThrottle.IsActive())
                {
                    if (preferences.Editor.UpdateMode == HostEvents.UpdateMode.TimeBased)
                    {
                        ProgressValue = (int)Math.Round(average);
                    }
                    else
                    {
                        CurrentRate = Math.Round(e.Rate, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Active playback shows the playback status. When playback ends, the status returns to
        /// ready and the progress is cleared. The connection menu is re-evaluated because Connect
        /// is disabled while playing.
        /// </summary>
        private void OnPlaybackStateChanged(object sender, HostEvents.StateEventArgs e)
        {
            InvokeSafe(() =>
            {
                try
                {
                    if (e.IsActive())
                    {
                        ShowPlaybackStatus(e.FileName);
                    }
                    else
                    {
                        StatusText = WelmeBex.Resources.General.Strings.SystemReadyText;
                        ProgressValue = 0;
                    }
                    statusPanel.PlaybackVisible = e.IsActive();
                    UpdateConnectionMenu();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            });
        }

        /// <summary>
        /// The last ECU is selected automatically when the picker preference is off, LastEcu
        /// parses, and that ECU is among those offered. Otherwise the selector dialog opens on the
        /// UI thread. When the dialog closes, the chosen ECU is saved as LastEcu and the selector's
        /// polling is stopped.
        /// </summary>
        private void OnEcuSelectionRequired(object sender, Core.EcuSelectionEventArgs e)
        {
            Core.EcuIdentifier address = default(Core.EcuIdentifier);
            try
            {
                if (!preferences.General.Visible && !string.IsNullOrEmpty(preferences.General.LastEcu) && Core.EcuIdentifier.TryParse(preferences.General.LastEcu, ref address) && e.Ecus.ContainsKey(address))
                {
                    e.SelectEcu(address);
                    return;
                }
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                {
                    try
                    {
                        using (DialogHost dialog = new DialogHost(false))
                        {
                            EcuSelectorPanel selector = new EcuSelectorPanel(preferences, ecuModel, e);
                            dialog.SetContent(selector);
                            dialog.ShowDialog(this);
                            preferences.General.LastEcu = e.SelectedEcu.ToString();
                            selector.StopPolling();
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleError(ex);
                    }
                }));
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Logs the connected or disconnected line and then updates the UI. That covers the
        /// connection menu, the power-save item, the rate cell hidden on disconnect, and the
        /// protocol cell shown only while connected.
        /// </summary>
        private void OnConnectionChanged(object sender, Core.DataChangedEventArgs e)
        {
            try
            {
                if (e.IsConnected)
                {
                    context.Messages.Write(new Session.OutputLine(Session.LineKind.Info, PayloadLoader.ConnectedText()));
                }
                else
                {
                    context.Messages.Write(new Session.OutputLine(Session.LineKind.Info, PayloadLoader.DisconnectedText()));
                }
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                {
                    try
                    {
                        UpdateConnectionMenu();
                        powerSaveMenuItem.Enabled = ecuModel.Status.IsConnected;
                        if (!e.IsConnected)
                        {
                            statusPanel.RateText = null;
                        }
                        statusPanel.ProtocolVisible = e.IsConnected;
                    }
                    catch (Exception ex)
                    {
                        HandleError(ex);
                    }
                }));
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// The message is logged as an info line and also shown in a message box on the UI thread.
        /// </summary>
        private void OnMessageReceived(object sender, Core.MessageEventArgs e)
        {
            try
            {
                ShowInfoMessage(e.Message);
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                {
                    try
                    {
                        MessageBox.Show(this, e.Message, e.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        HandleError(ex);
                    }
                }));
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnExitMenuClick(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnViewMenuOpening(object sender, EventArgs e)
        {
            try
            {
                statusBarMenuItem.Checked = StatusBarVisible;
                listViewMenuItem.Checked = ListViewVisible;
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnStatusBarMenuClick(object sender, EventArgs e)
        {
            try
            {
                ToggleWindowMode(Shell.WindowMode.StatusBar);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnListViewMenuClick(object sender, EventArgs e)
        {
            try
            {
                ToggleWindowMode(Shell.WindowMode.ListViewPanel);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Each Window menu handler selects the page and then highlights its button, so the menu
        /// and the strip lead to the same state.
        /// </summary>
        private void OnSettingsMenuClick(object sender, EventArgs e)
        {
            try
            {
                SelectView(PageKeys.Settings);
                buttonStrip.SelectButton(PageKeys.Settings);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnDiagnosticsMenuClick(object sender, EventArgs e)
        {
            try
            {
                SelectView(PageKeys.Diagnostics);
                buttonStrip.SelectButton(PageKeys.Diagnostics);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnMonitorsMenuClick(object sender, EventArgs e)
        {
            try
            {
                SelectView(PageKeys.Monitors);
                buttonStrip.SelectButton(PageKeys.Monitors);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnDashboardsMenuClick(object sender, EventArgs e)
        {
            try
            {
                SelectView(PageKeys.Dashboards);
                buttonStrip.SelectButton(PageKeys.Dashboards);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnLogsMenuClick(object sender, EventArgs e)
        {
            try
            {
                SelectView(PageKeys.Logs);
                buttonStrip.SelectButton(PageKeys.Logs);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// After the vehicle manager closes, the status bar shows whichever vehicle is now current.
        /// </summary>
        private void OnVehicleManagerMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                if (context.RefreshScheduler != null)
                {
                    context.RefreshScheduler.DisplayVehicleManager();
                    UpdateVehicleStatus();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Does nothing without a valid license. The same calibrationEditor instance is reused on
        /// every opening, and the dialog's content is cleared before the using block disposes the
        /// dialog.
        /// </summary>
        private void OnCalibrationMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                if (!ApiClient.IsTrial.CurrentLicense.IsValid)
                {
                    return;
                }
                using (DialogHost dialog = new DialogHost(OverlayMode.Close))
                {
                    dialog.SetContent(calibrationEditor);
                    dialog.ShowDialog(this);
                    dialog.ClearContent();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnUserPidsMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                if (!ApiClient.IsTrial.CurrentLicense.IsValid)
                {
                    return;
                }
                using (DialogHost dialog = new DialogHost(OverlayMode.Close))
                {
                    UserDefinedPidViewer editor = new UserDefinedPidViewer(context);
                    dialog.SetContent(editor);
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// The skin is re-applied only when saving the preferences changed the day/night mode.
        /// </summary>
        private void OnPreferencesMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                using (DialogHost dialog = new DialogHost(OverlayMode.OkCancel))
                {
                    PreferencesPanel panel = new PreferencesPanel(context);
                    dialog.SetContent(panel);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ThemeMode previousMode = preferences.Editor.Unit;
                        panel.SaveSettings();
                        if (previousMode != preferences.Editor.Unit)
                        {
                            ApplySkin(ColorTheme);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnPowerSaveMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                using (DialogHost dialog = new DialogHost())
                {
                    PowerSaveSettingsPanel panel = new PowerSaveSettingsPanel();
                    dialog.SetContent(panel);
                    // Settings are loaded after SetContent, and the dialog is shown without an
                    // owner window.
                    panel.LoadSettings(context);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        panel.SaveSettings();
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnPluginManagerMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                using (DialogHost dialog = new DialogHost())
                {
                    PluginManagerPanel panel = new PluginManagerPanel();
                    panel.LoadCatalog(context, legacyPlugins);
                    dialog.SetContent(panel);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        panel.ApplyChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnPidInspectorMenuClick(object sender, EventArgs e)
        {
            try
            {
                using (DialogHost dialog = new DialogHost(OverlayMode.Close))
                {
                    PidInspectorPanel panel = new PidInspectorPanel();
                    panel.AttachContext(context);
                    dialog.SetContent(panel);
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Opens a modeless editor, one at a time. themeEditorOpen is reset when the dialog is
        /// disposed. Saving in the editor re-applies the skin.
        /// </summary>
        private void OnSkinEditorMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                if (!themeEditorOpen)
                {
                    DialogHost dialog = new DialogHost(false);
                    ColorThemeEditor editor = new ColorThemeEditor();
                    dialog.SetContent(editor);
                    editor.Saved += new EventHandler(OnSkinSaved);
                    dialog.Disposed += new EventHandler(OnSkinEditorClosed);
                    dialog.StartPosition = FormStartPosition.Manual;
                    // Centers the dialog over the form. For a 1000 by 700 form and a 400 by 300
                    // dialog, the point (300, 200) in the form's client area is converted to
                    // screen coordinates.
                    dialog.Location = this.PointToScreen(new Point((this.Width - dialog.Width) / 2, (this.Height - dialog.Height) / 2));
                    dialog.Show(this);
                    themeEditorOpen = true;
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnHelpContentsMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                AboutPage.OpenHelp();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnLicenseMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                AboutPage.ShowLicense(this);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnUpdatesMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                AboutPage.ShowUpdates(this, context);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnUploadEnabledChanged(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                context.Toolbar.Options.UploadEnabled = uploadEnabledMenuItem.Checked;
                UpdateUploadState();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// The default name joins the title, a timestamp and the sink's extension. Vehicles are
        /// projected lazily and enumerated during Export. Products list each license restriction
        /// that is both licensed and valid. Installation state and version are filled in only for
        /// activated ones, so others stay not installed with an empty version.
        /// </summary>
        private void OnExportDataMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = context.ThemeName;
                    dialog.DefaultExt = Session.MessageSink.FileExtension;
                    dialog.Filter = string.Format(PayloadLoader.ExportFilterFormat(), Session.MessageSink.FileExtension);
                    dialog.FileName = string.Format(PayloadLoader.ExportFileNameFormat(), AppTitle, HostEvents.DirectoryHelper.FormatFileTimestamp(DateTime.Now), Session.MessageSink.FileExtension);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        IEnumerable<Reporting.VehicleRecord> vehicles = Vehicles.VehicleStore.GetAll().Select(vehicle =>
                        {
                            Reporting.VehicleRecord record = new Reporting.VehicleRecord();
                            record.Vin = vehicle.Vin;
                            record.Make = vehicle.Make;
                            record.Model = vehicle.Model;
                            record.Year = vehicle.Year;
                            record.Engine = vehicle.Engine;
                            record.Protocol = Core.ValueFormatter.Format(vehicle.Protocol);
                            return record;
                        });
                        List<Reporting.ProductRecord> products = new List<Reporting.ProductRecord>();
                        LicenseResult license = ((LicenseManagerBase)ApiClient.IsTrial).CurrentLicense;
                        if (license != null)
                        {
                            foreach (LicenseRecord2 restriction in license.Restrictions)
                            {
                                if (restriction.IsLicensed && restriction.IsValid)
                                {
                                    Reporting.ProductRecord product = new Reporting.ProductRecord();
                                    product.LicenseKey = restriction.LicenseKey;
                                    product.IsLicensed = true;
                                    product.IsInstalled = false;
                                    product.Version = string.Empty;
                                    if (restriction.IsActivated)
                                    {
                                        product.IsInstalled = UpdateManager.IsInstalled(restriction);
                                        if (product.IsInstalled)
                                        {
                                            product.Version = UpdateManager.ReadInstalledVersion(restriction);
                                        }
                                    }
                                    products.Add(product);
                                }
                            }
                        }
                        context.Messages.Export(dialog.FileName, false, (IEnumerable<Reporting.ItemLayout>)null, (Dictionary<string, string>)null, vehicles, products);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnLicenseTextMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                LicenseTextView view = new LicenseTextView();
                using (DialogHost dialog = new DialogHost(OverlayMode.Close))
                {
                    dialog.SetContent(view);
                    dialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnPrivacyPolicyMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(privacyPolicyUrl));
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Connect is available only when disconnected and not playing back. Disconnect is
        /// available only when fully connected. Both are disabled while connecting or with only the
        /// interface up. The PID inspector follows the connected flag.
        /// </summary>
        private void UpdateConnectionMenu()
        {
            switch (ecuModel.Status.State)
            {
                case Core.ConnectionStatus.Disconnected:
                    connectMenuItem.Enabled = !pidMonitor.Playback.IsPlaying;
                    disconnectMenuItem.Enabled = false;
                    break;
                case Core.ConnectionStatus.Connecting:
                case Core.ConnectionStatus.InterfaceOnly:
                    connectMenuItem.Enabled = false;
                    disconnectMenuItem.Enabled = false;
                    break;
                case Core.ConnectionStatus.Connected:
                    connectMenuItem.Enabled = false;
                    disconnectMenuItem.Enabled = true;
                    break;
            }
            pidInspectorMenuItem.Enabled = ecuModel.Status.IsConnected;
        }

        /// <summary>
        /// A cancelled connection attempt is ignored rather than shown.
        /// </summary>
        private void OnConnectMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                ConnectionManager.Instance.ShowProgressDialog(this, false, false, null);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Shows the disconnecting message and disables Disconnect at once. OnConnectionChanged
        /// sets the menu again when the state changes.
        /// </summary>
        private void OnDisconnectMenuClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                context.Status.SetMessage(PayloadLoader.DisconnectingText());
                ConnectionManager.Instance.StartBackgroundConnect();
                disconnectMenuItem.Enabled = false;
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnVehicleChanged(object sender, EventArgs e)
        {
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(OnVehicleChangedUi));
        }

        /// <summary>
        /// While the form is loading, the message box is stored in pendingAction and run at the end
        /// of OnLoad. Only the most recent one is kept.
        /// </summary>
        private void OnUpdateRequired(object sender, Vehicles.UpdateRequiredEventArgs e)
        {
            Action action = () => UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                try
                {
                    MessageBox.Show(this, e.Message, WelmeBex.Resources.General.Strings.UpdateRequiredText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            }));
            if (isLoading)
            {
                pendingAction = action;
                return;
            }
            action();
        }

        private void OnVehicleStatusClick(object sender, EventArgs e)
        {
            try
            {
                ClearError();
                if (context.RefreshScheduler != null)
                {
                    context.RefreshScheduler.DisplayVehicleManager();
                    UpdateVehicleStatus();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Reloads the scheduler and refreshes its license on the calling thread, then updates the
        /// menus on the UI thread.
        /// </summary>
        private void OnLicenseChanged(object sender, EventArgs e)
        {
            try
            {
                context.RefreshScheduler.Reload();
                context.RefreshScheduler.RefreshLicense();
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(OnLicenseChangedUi));
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnLicenseStateChanged(object sender, EventArgs e)
        {
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(ShowActivationStatus));
        }

        /// <summary>
        /// Clears any error and switches pages with pagePanel's layout suspended. The finally block
        /// resumes layout even if the switch throws.
        /// </summary>
        private void OnPageSelected(object sender, TextEventArgs e)
        {
            try
            {
                ClearErrorMessage();
                pagePanel.SuspendLayout();
                SelectView(e.Text);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                pagePanel.ResumeLayout();
            }
        }

        /// <summary>
        /// The status timer takes both the trial deadline check and the theme time from this single
        /// source.
        /// </summary>
        private DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Close runs OnClosing, and the exit confirmation may appear because forceClose is not
        /// set. The current thread is then aborted; when called from the timer, that is the UI
        /// thread.
        /// </summary>
        private void ShutDown()
        {
            Close();
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Runs every 1000 ms once OnLoad enables it. With a TrialState it logs the message once,
        /// marks the trial expired and shuts down after the deadline. Status text priority is
        /// recording while connected, then playback, then vehicle loading, then ready. It also
        /// shows or removes the loading notice, updates the day/night theme and the simulation
        /// cell.
        /// </summary>
        private void OnStatusTimerTick(object sender, EventArgs e)
        {
            try
            {
                if (trialState != null)
                {
                    if (!trialState.Reported)
                    {
                        context.Messages.WriteDebug(tamperMessage);
                        trialState.Reported = true;
                    }
                    TrialExpired = true;
                    if (GetCurrentTime() > trialState.CloseTime)
                    {
                        ShutDown();
                    }
                }
                if (logsPage.DataLoggingView.IsRunning && ecuModel.Status.IsConnected)
                {
                    StatusText = WelmeBex.Resources.General.Strings.RecordingDataText;
                }
                else if (pidMonitor != null && pidMonitor.Playback.IsPlaying)
                {
                    ShowPlaybackStatus(pidMonitor.Playback.FileName);
                }
                else if (context.RefreshScheduler.IsLoading)
                {
                    StatusText = WelmeBex.Resources.General.Strings.LoadingVehicleDataText;
                }
                else
                {
                    StatusText = WelmeBex.Resources.General.Strings.SystemReadyText;
                }
                if (context.RefreshScheduler.IsLoading)
                {
                    if (loadingForm == null)
                    {
                        string text = string.Format(PayloadLoader.LoadingVehicleFormat(), context.RefreshScheduler.GetCurrentVehicle().Name);
                        loadingForm = new Notices.LoadingNotice(text).CreateForm();
                        loadingForm.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks this tick, but the timer keeps ticking inside the
                        // modal loop. A later tick finds loadingForm set and, once loading ends,
                        // hides and disposes it, which ends the dialog.
                        loadingForm.ShowDialog(this);
                    }
                }
                else if (loadingForm != null)
                {
                    loadingForm.Hide();
                    loadingForm.Dispose();
                    loadingForm = null;
                }
                UpdateThemeForTime(GetCurrentTime());
                statusPanel.SimulationActive = ecuModel.Simulator.IsActive;
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnControlError(object sender, WelmeBex.Controls.ExceptionEventArgs e)
        {
            HandleError(e.Exception);
        }

        /// <summary>
        /// The skin is loaded afresh on every read, for the current day/night mode.
        /// </summary>
        public Skin ColorTheme
        {
            get { return ThemeManager.LoadSkin(preferences.Editor.Unit); }
        }

        public void SetControlColorTheme(Control control)
        {
            ThemeManager.ApplyToControl(control, ColorTheme, false);
        }

        public void RecurseControlColorTheme(Control control)
        {
            ThemeManager.ApplyToChildren(control, ColorTheme);
        }

        /// <summary>
        /// Raised by ApplySkin after every page has taken the new skin, with StatusArgs carrying
        /// that skin.
        /// </summary>
        public event EventHandler<EventArgs> ColorThemeChanged;
        protected void OnThemeChanged(StatusArgs e)
        {
            EventHandler<EventArgs> handler = this.ColorThemeChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void ShowInfoMessage(string message)
        {
            context.Messages.Write(new Session.OutputLine(Session.LineKind.Info, message));
        }

        public void LogMessage(string message)
        {
            context.Messages.WriteDebug(message);
        }

        public void ReportException(Exception ex)
        {
            DisplayError(ex);
        }

        /// <summary>
        /// True only when the export format is All or Csv and AutoRefresh is set.
        /// </summary>
        public bool CanExport
        {
            get { return (preferences.Notifications.SortOrder == ExportFormat.All || preferences.Notifications.SortOrder == ExportFormat.Csv) && preferences.Notifications.AutoRefresh; }
        }

        public bool IsSupported
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the base log folder when there is no current vehicle. Otherwise it returns that
        /// vehicle's subfolder, creating it if needed.
        /// </summary>
        public string LogFolderPath
        {
            get
            {
                Core.VehicleProfile vehicle = context.RefreshScheduler.GetCurrentVehicle();
                if (vehicle == null) return context.Toolbar.Notifications.SortColumn;
                string dirName = Path.Combine(context.Toolbar.Notifications.SortColumn, vehicle.FolderName);
                HostEvents.DirectoryHelper.EnsureDirectoryExists(dirName);
                return dirName;
            }
        }

        /// <summary>
        /// The cast to int truncates any fraction, so 10.9 becomes 10.
        /// </summary>
        public int SampleRate
        {
            get { return (int)context.Toolbar.Notifications.IconDimension; }
        }

        public Session.ItemLayout Metadata
        {
            get { return context.Toolbar.Notifications.Layout; }
        }

        public Session.ProfileDetails ProfileInfo
        {
            get { return profileInfo; }
        }

        public Core.VehicleProfile CurrentVehicle
        {
            get { return context.RefreshScheduler.GetCurrentVehicle(); }
        }

        /// <summary>
        /// Offers the Standard data kind only when the connection supports recording. Otherwise it
        /// returns null, which GetRequestedPids passes on unchanged.
        /// </summary>
        public Core.DataKind[] SupportedTypes
        {
            get
            {
                if (ecuModel.Status.IsRecordingSupported)
                    return new Core.DataKind[] { Core.DataKind.Defaults.Standard };
                return null;
            }
        }

        public event EventHandler StateChanged;
        protected void OnStateChanged(EventArgs e)
        {
            EventHandler handler = this.StateChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The status cells get their ScanDepth values, and ArrangeColumns fixes their order from
        /// left to right. Column 0 of mainTable is a fixed 84 pixels for the button strip, and
        /// column 1 takes the rest for the pages. The status timer starts disabled at 1000 ms until
        /// OnLoad enables it. The content panel's 23-pixel bottom padding keeps mainTable clear of
        /// the 23-pixel status bar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            interfaceItem = new TimedTextControl(ScanDepth.Normal);
            ecuItem = new TimedTextControl(ScanDepth.Normal);
            statusItem = new TimedTextControl(ScanDepth.Quick);
            vehicleItem = new TimedTextControl(ScanDepth.Normal);
            errorItem = new TimedTextControl(ScanDepth.Quick);
            simulationItem = new TimedTextControl(ScanDepth.Quick);
            playbackItem = new TimedTextControl(ScanDepth.Quick);
            rateItem = new TimedTextControl(ScanDepth.Quick);
            protocolItem = new TimedTextControl(ScanDepth.Quick);
            spacerItem = new TimedTextControl(ScanDepth.Full);
            uploadItem = new TimedTextControl(ScanDepth.Deep);
            warningItem = new TimedTextControl(ScanDepth.Normal);
            mainTable = new TableLayoutPanel();
            pagePanel = new Panel();
            buttonStrip = new ButtonStrip();
            statusTimer = new System.Windows.Forms.Timer(components);
            menuStrip = new MenuStrip();
            fileMenu = new ToolStripMenuItem();
            exitMenuItem = new ToolStripMenuItem();
            viewMenu = new ToolStripMenuItem();
            statusBarMenuItem = new ToolStripMenuItem();
            listViewMenuItem = new ToolStripMenuItem();
            windowMenu = new ToolStripMenuItem();
            settingsMenuItem = new ToolStripMenuItem();
            diagnosticsMenuItem = new ToolStripMenuItem();
            monitorsMenuItem = new ToolStripMenuItem();
            dashboardsMenuItem = new ToolStripMenuItem();
            logsMenuItem = new ToolStripMenuItem();
            connectionMenu = new ToolStripMenuItem();
            connectMenuItem = new ToolStripMenuItem();
            disconnectMenuItem = new ToolStripMenuItem();
            toolsMenu = new ToolStripMenuItem();
            vehicleManagerMenuItem = new ToolStripMenuItem();
            calibrationMenuItem = new ToolStripMenuItem();
            userPidsMenuItem = new ToolStripMenuItem();
            pluginManagerMenuItem = new ToolStripMenuItem();
            toolsSeparator1 = new ToolStripSeparator();
            pidInspectorMenuItem = new ToolStripMenuItem();
            powerSaveMenuItem = new ToolStripMenuItem();
            toolsSeparator2 = new ToolStripSeparator();
            preferencesMenuItem = new ToolStripMenuItem();
            helpMenu = new ToolStripMenuItem();
            helpContentsMenuItem = new ToolStripMenuItem();
            privacyPolicyMenuItem = new ToolStripMenuItem();
            licenseMenuItem = new ToolStripMenuItem();
            licenseTextMenuItem = new ToolStripMenuItem();
            helpSeparator1 = new ToolStripSeparator();
            dataUploadMenu = new ToolStripMenuItem();
            uploadEnabledMenuItem = new ToolStripMenuItem();
            exportDataMenuItem = new ToolStripMenuItem();
            helpSeparator2 = new ToolStripSeparator();
            updatesMenuItem = new ToolStripMenuItem();
            toolStripContainer = new ToolStripContainer();
            statusBar = new ColumnLayoutControl();
            skinEditorMenuItem = new ToolStripMenuItem();
            mainTable.SuspendLayout();
            menuStrip.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // mainTable
            //
            mainTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            mainTable.ColumnCount = 2;
            mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84f));
            mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            mainTable.Controls.Add(pagePanel, 1, 0);
            mainTable.Controls.Add(buttonStrip, 0, 0);
            mainTable.Dock = DockStyle.Fill;
            mainTable.Location = new Point(0, 0);
            mainTable.Margin = new Padding(2);
            mainTable.Name = PayloadLoader.MainTableName();
            mainTable.RowCount = 1;
            mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 434f));
            mainTable.Size = new Size(763, 435);
            mainTable.TabIndex = 1;
            //
            // pagePanel
            //
            pagePanel.Dock = DockStyle.Fill;
            pagePanel.Location = new Point(86, 1);
            pagePanel.Margin = new Padding(0);
            pagePanel.Name = PayloadLoader.PagePanelName();
            pagePanel.Size = new Size(676, 433);
            pagePanel.TabIndex = 2;
            //
            // buttonStrip
            //
            buttonStrip.Dock = DockStyle.Fill;
            buttonStrip.Spacing = global::Dashboard.Layout.Fill;
            buttonStrip.Location = new Point(3, 3);
            buttonStrip.Margin = new Padding(2);
            buttonStrip.Name = PayloadLoader.ButtonStripName();
            buttonStrip.Size = new Size(80, 429);
            buttonStrip.TabIndex = 3;
            //
            // statusTimer
            //
            statusTimer.Enabled = false;
            statusTimer.Interval = 1000;
            statusTimer.Tick += new EventHandler(OnStatusTimerTick);
            //
            // menuStrip
            //
            menuStrip.Dock = DockStyle.None;
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, viewMenu, windowMenu, connectionMenu, toolsMenu, helpMenu });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = PayloadLoader.MenuStripName();
            menuStrip.Size = new Size(763, 24);
            menuStrip.TabIndex = 0;
            //
            // fileMenu
            //
            fileMenu.DropDownItems.AddRange(new ToolStripItem[] { exitMenuItem });
            fileMenu.Name = PayloadLoader.FileMenuName();
            fileMenu.Size = new Size(37, 20);
            fileMenu.Text = PayloadLoader.FileMenuText();
            //
            // exitMenuItem
            //
            exitMenuItem.Image = Images.BitmapImage062;
            exitMenuItem.Name = PayloadLoader.ExitMenuName();
            exitMenuItem.Size = new Size(92, 22);
            exitMenuItem.Text = PayloadLoader.ExitMenuText();
            exitMenuItem.Click += new EventHandler(OnExitMenuClick);
            //
            // viewMenu
            //
            viewMenu.DropDownItems.AddRange(new ToolStripItem[] { statusBarMenuItem, listViewMenuItem });
            viewMenu.Name = PayloadLoader.ViewMenuName();
            viewMenu.Size = new Size(44, 20);
            viewMenu.Text = PayloadLoader.ViewMenuText();
            viewMenu.DropDownOpening += new EventHandler(OnViewMenuOpening);
            //
            // statusBarMenuItem
            //
            statusBarMenuItem.Name = PayloadLoader.StatusBarMenuName();
            statusBarMenuItem.Size = new Size(131, 22);
            statusBarMenuItem.Text = PayloadLoader.StatusBarMenuText();
            statusBarMenuItem.Click += new EventHandler(OnStatusBarMenuClick);
            //
            // listViewMenuItem
            //
            listViewMenuItem.Name = PayloadLoader.ListViewMenuName();
            listViewMenuItem.Size = new Size(131, 22);
            listViewMenuItem.Text = PayloadLoader.ListViewMenuText();
            listViewMenuItem.Click += new EventHandler(OnListViewMenuClick);
            //
            // windowMenu
            //
            windowMenu.DropDownItems.AddRange(new ToolStripItem[] { settingsMenuItem, diagnosticsMenuItem, monitorsMenuItem, dashboardsMenuItem, logsMenuItem });
            windowMenu.Name = PayloadLoader.WindowMenuName();
            windowMenu.Size = new Size(63, 20);
            windowMenu.Text = PayloadLoader.WindowMenuText();
            //
            // settingsMenuItem
            //
            settingsMenuItem.Image = Images.BitmapImage153;
            settingsMenuItem.Name = PayloadLoader.SettingsMenuName();
            settingsMenuItem.Size = new Size(135, 22);
            settingsMenuItem.Text = PayloadLoader.SettingsMenuText();
            settingsMenuItem.Click += new EventHandler(OnSettingsMenuClick);
            //
            // diagnosticsMenuItem
            //
            diagnosticsMenuItem.Image = Images.BitmapImage047;
            diagnosticsMenuItem.Name = PayloadLoader.DiagnosticsMenuName();
            diagnosticsMenuItem.Size = new Size(135, 22);
            diagnosticsMenuItem.Text = PayloadLoader.DiagnosticsMenuText();
            diagnosticsMenuItem.Click += new EventHandler(OnDiagnosticsMenuClick);
            //
            // monitorsMenuItem
            //
            monitorsMenuItem.Image = Images.BitmapImage090;
            monitorsMenuItem.Name = PayloadLoader.MonitorsMenuName();
            monitorsMenuItem.Size = new Size(135, 22);
            monitorsMenuItem.Text = PayloadLoader.MonitorsMenuText();
            monitorsMenuItem.Click += new EventHandler(OnMonitorsMenuClick);
            //
            // dashboardsMenuItem
            //
            dashboardsMenuItem.Image = Images.BitmapImage026;
            dashboardsMenuItem.Name = PayloadLoader.DashboardsMenuName();
            dashboardsMenuItem.Size = new Size(135, 22);
            dashboardsMenuItem.Text = PayloadLoader.DashboardsMenuText();
            dashboardsMenuItem.Click += new EventHandler(OnDashboardsMenuClick);
            //
            // logsMenuItem
            //
            logsMenuItem.Image = Images.BitmapImage088;
            logsMenuItem.Name = PayloadLoader.LogsMenuName();
            logsMenuItem.Size = new Size(135, 22);
            logsMenuItem.Text = PayloadLoader.LogsMenuText();
            logsMenuItem.Click += new EventHandler(OnLogsMenuClick);
            //
            // connectionMenu
            //
            connectionMenu.DropDownItems.AddRange(new ToolStripItem[] { connectMenuItem, disconnectMenuItem });
            connectionMenu.Name = PayloadLoader.ConnectionMenuName();
            connectionMenu.Size = new Size(81, 20);
            connectionMenu.Text = PayloadLoader.ConnectionMenuText();
            //
            // connectMenuItem
            //
            connectMenuItem.Image = Images.BitmapImage019;
            connectMenuItem.Name = PayloadLoader.ConnectMenuName();
            connectMenuItem.Size = new Size(133, 22);
            connectMenuItem.Text = PayloadLoader.ConnectMenuText();
            connectMenuItem.Click += new EventHandler(OnConnectMenuClick);
            //
            // disconnectMenuItem
            //
            disconnectMenuItem.Image = Images.BitmapImage049;
            disconnectMenuItem.Name = PayloadLoader.DisconnectMenuName();
            disconnectMenuItem.Size = new Size(133, 22);
            disconnectMenuItem.Text = PayloadLoader.DisconnectMenuText();
            disconnectMenuItem.Click += new EventHandler(OnDisconnectMenuClick);
            //
            // toolsMenu
            //
            toolsMenu.DropDownItems.AddRange(new ToolStripItem[] { vehicleManagerMenuItem, calibrationMenuItem, userPidsMenuItem, pluginManagerMenuItem, toolsSeparator1, pidInspectorMenuItem, powerSaveMenuItem, toolsSeparator2, skinEditorMenuItem, preferencesMenuItem });
            toolsMenu.Name = PayloadLoader.ToolsMenuName();
            toolsMenu.Size = new Size(47, 20);
            toolsMenu.Text = PayloadLoader.ToolsMenuText();
            //
            // vehicleManagerMenuItem
            //
            vehicleManagerMenuItem.Name = PayloadLoader.VehicleManagerMenuName();
            vehicleManagerMenuItem.Size = new Size(179, 22);
            vehicleManagerMenuItem.Text = PayloadLoader.VehicleManagerMenuText();
            vehicleManagerMenuItem.Click += new EventHandler(OnVehicleManagerMenuClick);
            //
            // calibrationMenuItem
            //
            calibrationMenuItem.Name = PayloadLoader.CalibrationMenuName();
            calibrationMenuItem.Size = new Size(179, 22);
            calibrationMenuItem.Text = PayloadLoader.CalibrationMenuText();
            calibrationMenuItem.Click += new EventHandler(OnCalibrationMenuClick);
            //
            // userPidsMenuItem
            //
            userPidsMenuItem.Name = PayloadLoader.UserPidsMenuName();
            userPidsMenuItem.Size = new Size(179, 22);
            userPidsMenuItem.Text = PayloadLoader.UserPidsMenuText();
            userPidsMenuItem.Click += new EventHandler(OnUserPidsMenuClick);
            //
            // pluginManagerMenuItem
            //
            pluginManagerMenuItem.Image = Images.BitmapImage121;
            pluginManagerMenuItem.Name = PayloadLoader.PluginManagerMenuName();
            pluginManagerMenuItem.Size = new Size(179, 22);
            pluginManagerMenuItem.Text = PayloadLoader.PluginManagerMenuText();
            pluginManagerMenuItem.Click += new EventHandler(OnPluginManagerMenuClick);
            //
            // toolsSeparator1
            //
            toolsSeparator1.Name = PayloadLoader.ToolsSeparator1Name();
            toolsSeparator1.Size = new Size(176, 6);
            //
            // pidInspectorMenuItem
            //
            pidInspectorMenuItem.Enabled = false;
            pidInspectorMenuItem.Image = Images.BitmapImage116;
            pidInspectorMenuItem.Name = PayloadLoader.PidInspectorMenuName();
            pidInspectorMenuItem.Size = new Size(179, 22);
            pidInspectorMenuItem.Text = PayloadLoader.PidInspectorMenuText();
            pidInspectorMenuItem.Click += new EventHandler(OnPidInspectorMenuClick);
            //
            // powerSaveMenuItem
            //
            powerSaveMenuItem.Enabled = false;
            powerSaveMenuItem.Image = Images.BitmapImage125;
            powerSaveMenuItem.Name = PayloadLoader.PowerSaveMenuName();
            powerSaveMenuItem.Size = new Size(179, 22);
            powerSaveMenuItem.Text = PayloadLoader.PowerSaveMenuText();
            powerSaveMenuItem.Click += new EventHandler(OnPowerSaveMenuClick);
            //
            // toolsSeparator2
            //
            toolsSeparator2.Name = PayloadLoader.ToolsSeparator2Name();
            toolsSeparator2.Size = new Size(176, 6);
            //
            // preferencesMenuItem
            //
            preferencesMenuItem.Image = Images.BitmapImage127;
            preferencesMenuItem.Name = PayloadLoader.PreferencesMenuName();
            preferencesMenuItem.Size = new Size(179, 22);
            preferencesMenuItem.Text = PayloadLoader.PreferencesMenuText();
            preferencesMenuItem.Click += new EventHandler(OnPreferencesMenuClick);
            //
            // helpMenu
            //
            helpMenu.DropDownItems.AddRange(new ToolStripItem[] { helpContentsMenuItem, licenseMenuItem, licenseTextMenuItem, privacyPolicyMenuItem, helpSeparator1, dataUploadMenu, helpSeparator2, updatesMenuItem });
            helpMenu.Name = PayloadLoader.HelpMenuName();
            helpMenu.Size = new Size(44, 20);
            helpMenu.Text = PayloadLoader.HelpMenuText();
            //
            // helpContentsMenuItem
            //
            helpContentsMenuItem.Image = Images.BitmapImage075;
            helpContentsMenuItem.Name = PayloadLoader.HelpContentsMenuName();
            helpContentsMenuItem.Size = new Size(175, 22);
            helpContentsMenuItem.Text = PayloadLoader.HelpContentsMenuText();
            helpContentsMenuItem.Click += new EventHandler(OnHelpContentsMenuClick);
            //
            // licenseMenuItem
            //
            licenseMenuItem.Image = Images.BitmapImage084;
            licenseMenuItem.Name = PayloadLoader.LicenseMenuName();
            licenseMenuItem.Size = new Size(175, 22);
            licenseMenuItem.Text = PayloadLoader.LicenseMenuText();
            licenseMenuItem.Click += new EventHandler(OnLicenseMenuClick);
            //
            // licenseTextMenuItem
            //
            licenseTextMenuItem.Image = Images.BitmapImage086;
            licenseTextMenuItem.Name = PayloadLoader.LicenseTextMenuName();
            licenseTextMenuItem.Size = new Size(175, 22);
            licenseTextMenuItem.Text = PayloadLoader.LicenseTextMenuText();
            licenseTextMenuItem.Click += new EventHandler(OnLicenseTextMenuClick);
            //
            // privacyPolicyMenuItem
            //
            privacyPolicyMenuItem.Size = new Size(175, 22);
            privacyPolicyMenuItem.Text = PayloadLoader.PrivacyPolicyMenuText();
            privacyPolicyMenuItem.Click += new EventHandler(OnPrivacyPolicyMenuClick);
            //
            // helpSeparator1
            //
            helpSeparator1.Name = PayloadLoader.HelpSeparator1Name();
            helpSeparator1.Size = new Size(172, 6);
            //
            // dataUploadMenu
            //
            dataUploadMenu.DropDownItems.AddRange(new ToolStripItem[] { uploadEnabledMenuItem, exportDataMenuItem });
            dataUploadMenu.Image = Images.BitmapImage043;
            dataUploadMenu.Name = PayloadLoader.DataUploadMenuName();
            dataUploadMenu.Size = new Size(175, 22);
            dataUploadMenu.Text = PayloadLoader.DataUploadMenuText();
            //
            // uploadEnabledMenuItem
            //
            uploadEnabledMenuItem.CheckOnClick = true;
            uploadEnabledMenuItem.Name = PayloadLoader.UploadEnabledMenuName();
            uploadEnabledMenuItem.Size = new Size(121, 22);
            uploadEnabledMenuItem.Text = PayloadLoader.UploadEnabledMenuText();
            uploadEnabledMenuItem.CheckedChanged += new EventHandler(OnUploadEnabledChanged);
            //
            // exportDataMenuItem
            //
            exportDataMenuItem.Image = Images.BitmapImage145;
            exportDataMenuItem.Name = PayloadLoader.ExportDataMenuName();
            exportDataMenuItem.Size = new Size(121, 22);
            exportDataMenuItem.Text = PayloadLoader.ExportDataMenuText();
            exportDataMenuItem.Click += new EventHandler(OnExportDataMenuClick);
            //
            // helpSeparator2
            //
            helpSeparator2.Name = PayloadLoader.HelpSeparator2Name();
            helpSeparator2.Size = new Size(172, 6);
            //
            // updatesMenuItem
            //
            updatesMenuItem.Image = Images.BitmapImage013;
            updatesMenuItem.Name = PayloadLoader.UpdatesMenuName();
            updatesMenuItem.Size = new Size(175, 22);
            updatesMenuItem.Text = PayloadLoader.UpdatesMenuText();
            updatesMenuItem.Click += new EventHandler(OnUpdatesMenuClick);
            //
            // toolStripContainer
            //
            toolStripContainer.ContentPanel.Controls.Add(mainTable);
            toolStripContainer.ContentPanel.Padding = new Padding(0, 0, 0, 23);
            toolStripContainer.ContentPanel.Size = new Size(763, 458);
            toolStripContainer.Dock = DockStyle.Fill;
            toolStripContainer.Location = new Point(0, 0);
            toolStripContainer.Name = PayloadLoader.ToolStripContainerName();
            toolStripContainer.Size = new Size(763, 482);
            toolStripContainer.TabIndex = 0;
            toolStripContainer.TopToolStripPanel.Controls.Add(menuStrip);
            //
            // statusBar
            //
            statusBar.Location = new Point(0, 459);
            statusBar.Dock = DockStyle.Bottom;
            interfaceItem.SizeMode = Availability.Disabled;
            interfaceItem.Width = 90;
            ecuItem.SizeMode = Availability.Disabled;
            ecuItem.Width = 75;
            statusItem.SizeMode = Availability.Disabled;
            statusItem.Visible = false;
            statusItem.Width = 90;
            vehicleItem.SizeMode = Availability.Disabled;
            vehicleItem.Visible = false;
            errorItem.SizeMode = Availability.Enabled;
            simulationItem.SizeMode = Availability.Disabled;
            simulationItem.Visible = false;
            playbackItem.SizeMode = Availability.Disabled;
            playbackItem.Visible = false;
            rateItem.Width = 85;
            protocolItem.SizeMode = Availability.Disabled;
            protocolItem.Visible = false;
            spacerItem.SizeMode = Availability.Disabled;
            uploadItem.Width = 40;
            warningItem.Width = 40;
            statusBar.ArrangeColumns(new TimedTextControl[] { interfaceItem, ecuItem, statusItem, vehicleItem, errorItem, playbackItem, rateItem, protocolItem, simulationItem, spacerItem, uploadItem, warningItem });
            statusBar.Size = new Size(763, 23);
            statusBar.TabIndex = 1;
            //
            // skinEditorMenuItem
            //
            skinEditorMenuItem.Name = PayloadLoader.SkinEditorMenuName();
            skinEditorMenuItem.Size = new Size(179, 22);
            skinEditorMenuItem.Text = PayloadLoader.SkinEditorMenuText();
            skinEditorMenuItem.Click += new EventHandler(OnSkinEditorMenuClick);
            //
            // MainForm
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(763, 482);
            this.Controls.Add(statusBar);
            this.Controls.Add(toolStripContainer);
            MainMenuStrip = menuStrip;
            this.Margin = new Padding(2);
            this.Name = PayloadLoader.FormName();
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            mainTable.ResumeLayout(false);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        public WelmeBex.Interfaces.IPluginContext Context
        {
            get { return pluginContext; }
            private set { pluginContext = value; }
        }

        private string PluginFolder
        {
            get { return Path.Combine(Application.StartupPath, PayloadLoader.PluginFolderName()); }
        }

        /// <summary>
        /// Built from members of the shared context, so it has to be created after the context.
        /// </summary>
        private void CreatePluginContext()
        {
            Context = new PluginContext(context.Toolbar, context.ErrorBanner, context.Adapter, context.ResourceSource, context.ThemeName, context.ProductName, context.Menu, context.ColorTheme, context.Windows, context.RefreshScheduler);
        }

        /// <summary>
        /// The plugin's PluginName keys the button, the page and the Window menu item, so two
        /// plugins with the same name make Dictionary.Add throw. A null control adds nothing. The
        /// menu item's Tag holds the key that OnPluginPageMenuClick reads back.
        /// </summary>
        public void AddPage(WelmeBex.Plugin.IPlugin plugin, string name, Image image, Control control)
        {
            if (control != null)
            {
                string key = plugin.PluginName;
                buttonStrip.AddButton(name, key, image);
                pages.Add(key, control);
                InitializeView(control);
                ToolStripMenuItem item = new ToolStripMenuItem(name, image, new EventHandler(OnPluginPageMenuClick));
                item.Image = image;
                item.Tag = key;
                windowMenu.DropDownItems.Add(item);
                pageMenuItems.Add(key, item);
            }
        }

        private void OnPluginPageMenuClick(object sender, EventArgs e)
        {
            try
            {
                string key = (string)((ToolStripMenuItem)sender).Tag;
                SelectView(key);
                buttonStrip.SelectButton(key);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Discovers plugins under the startup folder using the search pattern and initializes each
        /// with this form as host, which lets them call AddPage. When buttons were added and the
        /// strip's spacing value is above 4, the spacing switches to Layout.Right. A failure is
        /// shown in a message box, and any plugins initialized before it stay loaded.
        /// </summary>
        private void LoadLegacyPlugins()
        {
            try
            {
                int buttonCount = buttonStrip.ButtonCount;
                legacyPlugins = new ResultCollection(global::PluginHosting.DiscoveredPlugin.Discover(Application.StartupPath, pluginSearchPattern));
                foreach (global::PluginHosting.DiscoveredPlugin assembly in legacyPlugins.Items)
                {
                    assembly.Plugin.Initialize((WelmeBex.Plugin.IPluginHost)this);
                }
                if (buttonStrip.ButtonCount > buttonCount && (int)buttonStrip.Spacing > 4)
                {
                    buttonStrip.Spacing = global::Dashboard.Layout.Right;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// PID plugins are found in the plugin folder under the startup path and then asked to set
        /// up their PIDs with this form as context.
        /// </summary>
        private void LoadPidPlugins()
        {
            try
            {
                PluginRegistry.Initialize(context, PluginInfo.FindPlugins(PluginFolder));
                PluginRegistry.InitializePids(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each plugin's UnInitialize failure is ignored, so the remaining plugins are still
        /// unloaded.
        /// </summary>
        private void UnloadPidPlugins()
        {
            if (PluginRegistry.Plugins != null)
            {
                foreach (PluginInfo plugin in PluginRegistry.Plugins)
                {
                    try
                    {
                        plugin.Plugin.UnInitialize();
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void DisplayException(Exception ex)
        {
            DisplayError(ex);
        }

        public event EventHandler ApplicationClosing;
        protected void OnShutdown(EventArgs e)
        {
            EventHandler handler = this.ApplicationClosing;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public WelmeBex.PIDPlugin.IErrorHandler ErrorHandler
        {
            get { return this; }
        }

        /// <summary>
        /// Plugin data goes in a folder of the same name under DataDirectory, separate from the
        /// plugin binaries under the startup path. The folder is created once and its path cached.
        /// </summary>
        public string PIDPluginDataPath
        {
            get
            {
                if (string.IsNullOrEmpty(pluginDataFolder))
                {
                    string path = DataDirectory;
                    path = Path.Combine(path, PayloadLoader.PluginFolderName());
                    HostEvents.DirectoryHelper.EnsureDirectoryExists(path);
                    pluginDataFolder = path;
                }
                return pluginDataFolder;
            }
        }

        /// <summary>
        /// Reads the version, the URL, the assembly names, the debug message and the plugin search
        /// pattern once per process. assemblyKey is the key VerifyAssemblies passes to IsTampered
        /// for the main referenced assembly.
        /// </summary>
        static MainForm()
        {
            appVersion = Assembly.GetExecutingAssembly().GetName().Version;
            privacyPolicyUrl = PayloadLoader.PrivacyPolicyUrl();
            obdAssemblyName = PayloadLoader.ObdAssemblyName();
            assemblyKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            serviceAssemblyFileName = PayloadLoader.ServiceAssemblyFileName();
            tamperMessage = PayloadLoader.TamperMessage();
            pluginSearchPattern = PayloadLoader.PluginSearchPattern();
        }

        /// <summary>
        /// HandleError and InvokeSafe check this flag to stop touching the form after disposal.
        /// </summary>
        private void OnFormDisposed(object sender, EventArgs e)
        {
            isDisposed = true;
        }

        private void OnVehicleSelected(object sender, EventArgs e)
        {
            context.Navigation.Refresh();
        }

        /// <summary>
        /// Runs on a background thread. A failure reaches HandleError through ReportException, and
        /// the error text is then moved onto the UI thread.
        /// </summary>
        private void RegisterInstallation()
        {
            try
            {
                string directory = ConnectionManager.EnsureHiddenDirectory(context.ProductName);
                global::b.RegistrationService.Register(directory, directory);
            }
            catch (Exception ex)
            {
                ReportException(ex);
            }
        }

        private void ClearErrorText()
        {
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Runs on a background thread. With no update, LastChecked is stamped, so the next check
        /// waits seven days. With an update, a warning is shown whose click opens the updates page,
        /// and LastChecked is left unchanged, so the check repeats at the next start.
        /// </summary>
        private void CheckForUpdates()
        {
            try
            {
                UpdateDownloader update = UpdateFetcher.Fetch(false);
                if (!update.IsUpdateAvailable)
                {
                    preferences.Editor.LastChecked = DateTime.UtcNow;
                }
                else
                {
                    string message = string.Format(WelmeBex.Resources.General.Strings.UpdateCheckNewVersionAvailableReason, update.LatestVersion);
                    UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
                    {
                        try
                        {
                            statusPanel.ShowWarning(WelmeBex.Resources.General.Strings.UpdateAvailableText, message, new Action(ShowUpdates));
                        }
                        catch (Exception ex)
                        {
                            ReportException(ex);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                ReportException(ex);
            }
        }

        private void ShowUpdates()
        {
            AboutPage.ShowUpdates(this, context);
        }

        /// <summary>
        /// Above 60 seconds, whole seconds are split into hours, minutes and seconds. 3725.8
        /// seconds becomes 1 h 2 min 5 s, and 90 seconds becomes 1 min 30 s. At 60 seconds or less
        /// the value is rounded, so 42.6 becomes 43.
        /// </summary>
        private void UpdatePlaybackTime()
        {
            double seconds = pidMonitor.Playback.RemainingSeconds;
            if (seconds > 60d)
            {
                TimeSpan remaining = new TimeSpan(0, 0, (int)seconds);
                if (remaining.Hours > 0)
                {
                    statusPanel.PlaybackText = string.Format(PayloadLoader.HoursRemainingFormat(), remaining.Hours, remaining.Minutes, remaining.Seconds);
                    return;
                }
                statusPanel.PlaybackText = string.Format(PayloadLoader.MinutesRemainingFormat(), remaining.Minutes, remaining.Seconds);
                return;
            }
            statusPanel.PlaybackText = string.Format(PayloadLoader.SecondsRemainingFormat(), Math.Round(seconds));
        }

        private void OnSkinSaved(object sender, EventArgs e)
        {
            try
            {
                ApplySkin(ColorTheme);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnSkinEditorClosed(object sender, EventArgs e)
        {
            themeEditorOpen = false;
        }

        private void OnVehicleChangedUi()
        {
            try
            {
                UpdateVehicleStatus();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void OnLicenseChangedUi()
        {
            try
            {
                UpdateMenuView();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Zero or fewer days left gives the "reactivate now" text. Otherwise the count is
        /// formatted into the "soon" text, for example 5 days. Clicking the warning opens the setup
        /// wizard, and any failure here is swallowed.
        /// </summary>
        private void ShowActivationStatus()
        {
            try
            {
                int daysRemaining = ((LicenseManagerBase)ApiClient.IsTrial).CurrentLicense.DaysRemaining;
                string message = daysRemaining <= 0 ? WelmeBex.Resources.General.Strings.ReactivationRequiredNowInstructionMessage : string.Format(WelmeBex.Resources.General.Strings.ReactivationRequiredSoonClickHereFormatMessage, daysRemaining);
                statusPanel.ShowWarning(WelmeBex.Resources.General.Strings.ActivationRequiredText, message, new Action(ShowActivation));
            }
            catch
            {
            }
        }

        private void ShowActivation()
        {
            SetupWizardForm.ShowWizard(this);
        }

        private static string appTitle;
        private static Form mainWindow;
        private static IAppContext host;
        private static bool trialExpired;
        private static string dataDirectory;
        private static string documentsDirectory;
        private static readonly Version appVersion;
        private static readonly string privacyPolicyUrl;
        private static readonly string obdAssemblyName;
        private static readonly byte[] assemblyKey;
        private static readonly string serviceAssemblyFileName;
        private static readonly string tamperMessage;
        private static readonly string pluginSearchPattern;

        private bool initialized;
        /// <summary>
        /// True from construction until the end of OnLoad. While set, saving window bounds is
        /// blocked and UpdateRequired messages are deferred.
        /// </summary>
        private bool isLoading;
        private bool isDisposed;
        private bool forceClose;
        /// <summary>
        /// Set while a connection-error dialog is open, so overlapping failures do not open a
        /// second one.
        /// </summary>
        private bool showingConnectionError;
        private bool themeEditorOpen;
        private PreferenceStore preferences;
        private DeviceChangeWindow deviceWindow;
        private Core.EcuSelectionModel ecuModel;
        private HostEvents.IPidMonitor pidMonitor;
        private DashboardContext context;
        private StatusPanel statusPanel;
        private MainTabs settingsPage;
        private DiagnosticsPage diagnosticsPage;
        private DataTabsControl logsPage;
        private MonitorTabsPage monitorsPage;
        private DashboardPageControl dashboardsPage;
        private CalibrationTableEditor calibrationEditor;
        private Dictionary<string, Control> pages;
        private Dictionary<string, ToolStripMenuItem> pageMenuItems;
        private WelmeBex.Controls.SimpleMovingAverage rateAverage;
        private WelmeBex.Controls.TimedFlag rateThrottle;
        private WelmeBex.Controls.TimedFlag dataThrottle;
        private Form loadingForm;
        /// <summary>
        /// Non-null once VerifyAssemblies has failed a check, and never cleared afterwards.
        /// </summary>
        private TrialState trialState;
        private Action pendingAction;
        /// <summary>
        /// Holds the list column width saved on hide and restored on show.
        /// </summary>
        private float listViewWidth;
        /// <summary>
        /// Holds the last connection status passed to ConnectionState, used to skip repeated
        /// values.
        /// </summary>
        private Core.ConnectionStatus connectionState;
        /// <summary>
        /// Holds the text the error cell falls back to whenever the error message is cleared.
        /// </summary>
        private string persistentError;
        private Session.ProfileDetails profileInfo;
        private ResultCollection legacyPlugins;
        private WelmeBex.Interfaces.IPluginContext pluginContext;
        private string pluginDataFolder;

        private IContainer components;
        private TableLayoutPanel mainTable;
        private Panel pagePanel;
        private System.Windows.Forms.Timer statusTimer;
        private ButtonStrip buttonStrip;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripContainer toolStripContainer;
        private ToolStripMenuItem windowMenu;
        private ToolStripMenuItem settingsMenuItem;
        private ToolStripMenuItem diagnosticsMenuItem;
        private ToolStripMenuItem monitorsMenuItem;
        private ToolStripMenuItem dashboardsMenuItem;
        private ToolStripMenuItem logsMenuItem;
        private ToolStripMenuItem toolsMenu;
        private ToolStripMenuItem preferencesMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem helpContentsMenuItem;
        private ToolStripMenuItem privacyPolicyMenuItem;
        private ToolStripMenuItem updatesMenuItem;
        private ToolStripMenuItem connectionMenu;
        private ToolStripMenuItem connectMenuItem;
        private ToolStripMenuItem disconnectMenuItem;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem statusBarMenuItem;
        private ToolStripMenuItem listViewMenuItem;
        private ToolStripMenuItem vehicleManagerMenuItem;
        private ToolStripSeparator toolsSeparator1;
        private ToolStripMenuItem licenseMenuItem;
        private ToolStripSeparator helpSeparator2;
        private ToolStripMenuItem calibrationMenuItem;
        private ToolStripMenuItem userPidsMenuItem;
        private ToolStripMenuItem powerSaveMenuItem;
        private ToolStripMenuItem pluginManagerMenuItem;
        private ColumnLayoutControl statusBar;
        private TimedTextControl interfaceItem;
        private TimedTextControl ecuItem;
        private TimedTextControl statusItem;
        private TimedTextControl vehicleItem;
        private TimedTextControl errorItem;
        private TimedTextControl simulationItem;
        private TimedTextControl playbackItem;
        private TimedTextControl rateItem;
        private TimedTextControl protocolItem;
        private TimedTextControl spacerItem;
        private TimedTextControl uploadItem;
        private TimedTextControl warningItem;
        private ToolStripMenuItem pidInspectorMenuItem;
        private ToolStripSeparator toolsSeparator2;
        private ToolStripSeparator helpSeparator1;
        private ToolStripMenuItem dataUploadMenu;
        private ToolStripMenuItem uploadEnabledMenuItem;
        private ToolStripMenuItem exportDataMenuItem;
        private ToolStripMenuItem licenseTextMenuItem;
        private ToolStripMenuItem skinEditorMenuItem;

        /// <summary>
        /// Returns the same kinds as SupportedTypes, which is null when recording is unsupported.
        /// </summary>
        System.Collections.IEnumerable HostEvents.IPlotHost.GetRequestedPids()
        {
            return SupportedTypes;
        }

        /// <summary>
        /// Stops the status timer, so the periodic status refresh waits; Resume starts it again.
        /// </summary>
        public void Pause()
        {
            statusTimer.Enabled = false;
        }

        /// <summary>
        /// Restarts the status timer that Pause stopped, so the tamper countdown, status text and
        /// theme checks resume on the next tick.
        /// </summary>
        public void Resume()
        {
            statusTimer.Enabled = true;
        }
    }
}
