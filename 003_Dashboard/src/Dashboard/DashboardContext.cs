using System.Windows.Forms;
using Records;
using Core;
using Session;
using Routing;
using HostEvents;
using WelmeBex.Interfaces;

namespace Dashboard
{
  internal partial class DashboardContext : IAppContext
  {
    private PreferenceStore host;
    private IErrorBanner connection;
    private string title;
    private string description;
    private DeviceChangeWindow deviceWindow;
    private IColorTheme theme;
    private IWindowManager windowManager;
    private IRefreshable storage;
    private StatusLogger statusLog;
    private EcuSelectionModel adapter;
    private IPidMonitor resourceSource;
    private Recording.RecordStore dataStore;
    private VehicleManagementForm refreshScheduler;
    private UserSettings preferences;
    private NavigationService navigation;
    private MessageSink messages;

    /// <summary>
    /// Collects the shared services in one object. All setters are private, so these references are
    /// fixed after construction.
    /// </summary>
    internal DashboardContext(PreferenceStore bluetoothDevice, IErrorBanner transport, EcuSelectionModel autoConnect, IPidMonitor autoConnectDefaults, Recording.RecordStore configurationFile, string sLocationKey, string sDashboardNameKey, DeviceChangeWindow deviceHandler, IColorTheme colors, IWindowManager windowing, VehicleManagementForm activeResource, IRefreshable dashboardWarehouse, UserSettings passwordHandler, NavigationService pidDatabaseManager, MessageSink vehicleInfo)
    {
      this.Host = bluetoothDevice;
      this.Connection = transport;
      this.Adapter = autoConnect;
      this.ResourceSource = autoConnectDefaults;
      this.DataStore = configurationFile;
      // The parameter named as a location key becomes Title and the dashboard name key becomes
      // Description. Keep this mapping when adding callers.
      this.Title = sLocationKey;
      this.DeviceWindow = deviceHandler;
      this.Theme = colors;
      this.Description = sDashboardNameKey;
      this.WindowManager = windowing;
      // The refresh scheduler is the vehicle management form passed in.
      this.RefreshScheduler = activeResource;
      this.Storage = dashboardWarehouse;
      this.Preferences = passwordHandler;
      this.Navigation = pidDatabaseManager;
      this.Messages = vehicleInfo;
      // The status logger posts to the same sink exposed as Messages, so both reach one
      // destination.
      this.StatusLog = new StatusLogger(vehicleInfo);
    }

    // IAppContext reads the same fields under its own names: ThemeName is the documents folder
    // passed as the location key (Title), ProductName the data folder passed as the dashboard name
    // key (Description).
    public IErrorBanner ErrorBanner
    {
      get
      {
        return this.connection;
      }
    }

    public string ThemeName
    {
      get
      {
        return this.title;
      }
    }

    public string ProductName
    {
      get
      {
        return this.description;
      }
    }

    public IColorTheme ColorTheme
    {
      get
      {
        return this.theme;
      }
    }

    public PreferenceStore Toolbar
    {
      get
      {
        return this.host;
      }
    }

    public DeviceChangeWindow Menu
    {
      get
      {
        return this.deviceWindow;
      }
    }

    public IWindowManager Windows
    {
      get
      {
        return this.windowManager;
      }
    }

    public IRefreshable Refresher
    {
      get
      {
        return this.storage;
      }
    }

    public StatusLogger Status
    {
      get
      {
        return this.statusLog;
      }
    }

    /// <summary>
    /// Each property below is a plain wrapper over its field, with no validation or change
    /// notification.
    /// </summary>
    public PreferenceStore Host
    {
      get
      {
        return this.host;
      }
      private set
      {
        this.host = value;
      }
    }

    public IErrorBanner Connection
    {
      get
      {
        return this.connection;
      }
      private set
      {
        this.connection = value;
      }
    }

    public EcuSelectionModel Adapter
    {
      get
      {
        return this.adapter;
      }
      private set
      {
        this.adapter = value;
      }
    }

    public IPidMonitor ResourceSource
    {
      get
      {
        return this.resourceSource;
      }
      private set
      {
        this.resourceSource = value;
      }
    }

    public Recording.RecordStore DataStore
    {
      get
      {
        return this.dataStore;
      }
      private set
      {
        this.dataStore = value;
      }
    }

    public VehicleManagementForm RefreshScheduler
    {
      get
      {
        return this.refreshScheduler;
      }
      private set
      {
        this.refreshScheduler = value;
      }
    }

    public string Title
    {
      get
      {
        return this.title;
      }
      private set
      {
        this.title = value;
      }
    }

    public string Description
    {
      get
      {
        return this.description;
      }
      private set
      {
        this.description = value;
      }
    }

    public DeviceChangeWindow DeviceWindow
    {
      get
      {
        return this.deviceWindow;
      }
      private set
      {
        this.deviceWindow = value;
      }
    }

    public IColorTheme Theme
    {
      get
      {
        return this.theme;
      }
      private set
      {
        this.theme = value;
      }
    }

    public IWindowManager WindowManager
    {
      get
      {
        return this.windowManager;
      }
      private set
      {
        this.windowManager = value;
      }
    }

    public IRefreshable Storage
    {
      get
      {
        return this.storage;
      }
      private set
      {
        this.storage = value;
      }
    }

    public UserSettings Preferences
    {
      get
      {
        return this.preferences;
      }
      private set
      {
        this.preferences = value;
      }
    }

    public NavigationService Navigation
    {
      get
      {
        return this.navigation;
      }
      private set
      {
        this.navigation = value;
      }
    }

    public MessageSink Messages
    {
      get
      {
        return this.messages;
      }
      private set
      {
        this.messages = value;
      }
    }

    public StatusLogger StatusLog
    {
      get
      {
        return this.statusLog;
      }
      private set
      {
        this.statusLog = value;
      }
    }

    // The OBD core, the PID monitor and the vehicle manager under the names IAppContext's
    // callers read them by.
    public EcuSelectionModel Obd
    {
      get
      {
        return this.adapter;
      }
    }

    public IPidMonitor PidMonitor
    {
      get
      {
        return this.resourceSource;
      }
    }

    public VehicleManagementForm VehicleManager
    {
      get
      {
        return this.refreshScheduler;
      }
    }
  }
}
