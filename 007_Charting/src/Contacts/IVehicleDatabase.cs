namespace Contacts
{
    /// <summary>
    /// Says which vehicles have enhanced diagnostics.
    /// </summary>
    public interface IVehicleDatabase
    {
        bool IsSupported(int year, string model, string make, string option, string engine);
    }
}
