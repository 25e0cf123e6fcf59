namespace Vehicle.Diagnostics
{
    /// <summary>
    /// The PIDs an ECU reports as supported, one bit per PID as the ECU sends them: bit 7 of the
    /// first byte is PID 1.
    /// </summary>
    public class SupportedPidSet
    {
        private readonly byte[] bits = new byte[32];
    }
}
