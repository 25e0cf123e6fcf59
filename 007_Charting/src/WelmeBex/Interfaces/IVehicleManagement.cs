namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Accessed via IPluginContext, this allows plugins to display info, but
    /// major changes (swapping datasources) has to be performed by core.
    /// </summary>
    public interface IVehicleManagement
    {
        /// <summary>
        /// Shows the vehicle manager; swapping data sources is left to the core.
        /// </summary>
        void DisplayVehicleManager();

        /// <summary>
        /// The vehicle the program works with.
        /// </summary>
        Vehicles.VehicleInformation ActiveVehicle { get; }
    }
}
