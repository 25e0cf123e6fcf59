namespace Vehicle.Diagnostics
{
    /// <summary>
    /// One of the device's services; it works through the device that hands itself in.
    /// </summary>
    public class TestResultService : ProtocolHandlerBase
    {
        internal TestResultService(Device OBD2Manager) : base(OBD2Manager)
        {
        }
    }
}
