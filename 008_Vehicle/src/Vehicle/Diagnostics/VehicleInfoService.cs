namespace Vehicle.Diagnostics
{
    /// <summary>
    /// One of the device's services; it works through the device that hands itself in.
    /// </summary>
    public class VehicleInfoService : ProtocolHandlerBase
    {
        internal VehicleInfoService(Device OBD2Manager) : base(OBD2Manager)
        {
        }
    }
}
