namespace Units
{
    /// <summary>
    /// Identifies the vehicle a stored document belongs to.
    /// </summary>
    public class VehicleId
    {
    }
}
