namespace Contacts
{
    /// <summary>
    /// A stored vehicle configuration, as the vehicle tree shows it.
    /// </summary>
    public interface IFuelCalculator
    {
    }
}
