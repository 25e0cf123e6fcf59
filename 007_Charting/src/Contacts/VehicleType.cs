namespace Contacts
{
    /// <summary>
    /// The kinds of vehicle the details control offers.
    /// </summary>
    public enum VehicleType
    {
    }
}
