using System;

namespace Core
{
    /// <summary>
    /// The state of the connection to the vehicle.
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        InterfaceOnly,
        Connected,
    }
}
