namespace Vehicle.Diagnostics
{
    /// <summary>
    /// One of the device's services; it works through the device that hands itself in.
    /// </summary>
    public class FreezeFrameService : ProtocolHandlerBase
    {
        internal FreezeFrameService(Device OBD2Manager) : base(OBD2Manager)
        {
        }
    }
}
