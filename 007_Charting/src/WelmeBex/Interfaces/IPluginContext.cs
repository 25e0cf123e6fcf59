namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Class that provides interface to outside components.
    /// </summary>
    public interface IPluginContext
    {
        /// <summary>
        /// Provides access to error/status display
        /// </summary>
        IErrorDisplay ErrorDisplay { get; }

        /// <summary>
        /// Provides access to color theme control
        /// </summary>
        IColorTheme ColorTheme { get; }

        /// <summary>
        /// Provides access to window mode (list display controls, etc.)
        /// </summary>
        IWindowManager WindowManager { get; }

        /// <summary>
        /// Path to user's MyDocuments
        /// </summary>
        string MyDocumentsPath { get; }

        /// <summary>
        /// Path to ApplicationDataDirectory 
        /// </summary>
        string ApplicationDataDirectory { get; }


        /// <summary>
        /// Provides access to vehicle management.
        /// </summary>
        IVehicleManagement IVehicleManagement { get; }

        /// <summary>
        /// Provides access to preferences
        /// </summary>
        IPreferences IPreferences { get; }
    }
}
