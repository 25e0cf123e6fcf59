using WelmeBex.Interfaces;

namespace Dashboard
{
    public interface IRefreshable
    {
        void Refresh();

        /// <summary>
        /// Stops the periodic refresh until Resume.
        /// </summary>
        void Pause();

        void Resume();
    }

    /// <summary>
    /// A view must write and read its own XML with the given culture, so numbers round-trip the
    /// same on any locale.
    /// </summary>
    public interface IDataView : IConfigurable, IThemable, System.IDisposable
    {
        void WriteXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture);
        void ReadXml(System.Xml.XmlNode node, System.Globalization.CultureInfo culture);
        System.Windows.Forms.Control Panel { get; }
        string Heading { get; }    
        string Caption { get; }

        ControlGeometryBase Layout { get; }

        /// <summary>
        /// Clone returns a separate view, so a caller can dispose one without touching the other.
        /// </summary>
        IDataView Clone();

        /// <summary>
        /// The data the view shows; null for a view that shows none, whose setter then ignores
        /// the value.
        /// </summary>
        HostEvents.DataMapping ValueSource { get; set; }
    }

    public interface IThemable
    {
        void ApplyTheme(IAppContext iColorTheme);
    }

    public interface IResettable
    {
        void Reset();
    }

    public interface IErrorBanner : WelmeBex.Interfaces.IErrorDisplay
    {
        string ErrorMessage { set; }

        /// <summary>
        /// Shows the interface and ECU state of the connection.
        /// </summary>
        Core.ConnectionStatus ConnectionState { set; }
    }

    public interface IEntryList
    {
        System.Collections.Generic.List<WidgetLayout> Entries { get; }
        string Title { get; }
    }

    public interface IAppContext
    {
        IErrorBanner ErrorBanner { get; }
        string ThemeName { get; }
        string ProductName { get; }
        WelmeBex.Interfaces.IColorTheme ColorTheme { get; }

        PreferenceStore Toolbar { get; }

        DeviceChangeWindow Menu { get; }

        WelmeBex.Interfaces.IWindowManager Windows { get; }

        IRefreshable Refresher { get; }

        StatusLogger Status { get; }

        /// <summary>
        /// The OBD core: the adapter connection, its state and the ECUs found.
        /// </summary>
        Core.EcuSelectionModel Obd { get; }

        HostEvents.IPidMonitor PidMonitor { get; }

        VehicleManagementForm VehicleManager { get; }

        /// <summary>
        /// The store of recorded data: the database of results, the tallies and their totals.
        /// </summary>
        Recording.RecordStore DataStore { get; }

        /// <summary>
        /// The user's session settings: the data log's items and format, and their changes.
        /// </summary>
        Session.UserSettings Preferences { get; }

        Routing.NavigationService Navigation { get; }

        /// <summary>
        /// The PID plugins loaded, as sources of PIDs.
        /// </summary>
        PidPlugins.PidSources Plugins { get; }

        /// <summary>
        /// Hands out the scanner of the active vehicle's diagnostic networks.
        /// </summary>
        Garage.ScanService ScanService { get; }

        /// <summary>
        /// Shows the window busy while work runs in the background.
        /// </summary>
        ActivityIndicator Activity { get; }

        /// <summary>
        /// Applies the culture the user chose to the parts that keep their own.
        /// </summary>
        Localizer Localizer { get; }

        /// <summary>
        /// The licence as the views follow it: what it grants and its changes.
        /// </summary>
        Licensing.IdentifierService IdentifierService { get; }
    }

    public enum DisplayMode
    {
        Simple,
        Advanced
    }

    public enum Rank
    {
        Primary,
        Secondary,

        Tertiary
    }

    /// <summary>
    /// Off is declared first, so a default Toggle value is Off.
    /// </summary>
    enum Toggle
    {
        Off,
        On
    }

    public enum Severity
    {
        Low,
        Medium,
        High,
        Critical
    }

    public enum Stage
    {
        Development,
        Testing,
        Release
    }

    public enum Layout
    {
        /// <summary>
        /// Fill and Stretch share 15, so converting 15 back to a name may yield either; Left (2)
        /// and Right (4) are single bits within it.
        /// </summary>
        Fill = 15,
        Left = 2,
        Right = 4,
        Stretch = 15
    }

    public enum ExportFormat
    {
        Datalog,
        Csv,
        All
    }

    public enum ThemeMode
    {
        Day,
        Night
    }

    public enum ThemeScope
    {
        None,
        Control,
        Color
    }

    public enum Unit
    {
        Metric,
        Imperial,
        Percent,
        Pixel
    }

    enum Direction
    {
        Up,
        Down,
        Left
    }

    public interface IConfigurable
    {
        /// <summary>
        /// The parameter name reads as a color type but its type is Skin.
        /// </summary>
        void Configure(Skin ColorControl);
    }

    public enum Visibility
    {
        Hidden,
        Visible
    }

    /// <summary>
    /// Receives the image to show; the handler does not state who disposes it.
    /// </summary>
    delegate void ImageHandler(System.Drawing.Image image);

    public interface IPrioritized
    {
        string Label { get; set; }
        int Priority { get; set; }
    }

    interface IStateNotifier
    {
        void Update();
        bool IsActive { get; }
        /// <summary>
        /// Raised when IsActive changes; Update is the call that can change it.
        /// </summary>
        event System.EventHandler<EnabledChangedEventArgs> StateChanged;
    }

    public enum ExportMode
    {
        FilePath,
        Binary
    }
}
