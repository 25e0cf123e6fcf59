using System;

namespace Core
{
    /// <summary>
    /// An adapter found by detection on a serial port or the network: where it was reached and the
    /// version it answered with.
    /// </summary>
    public interface IOBDAdapter : IDeviceAdapter
    {
        ConnectionDevice GetConnection();

        string GetVersion();
    }
}
