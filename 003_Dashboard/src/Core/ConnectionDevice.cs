using System;

namespace Core
{
    /// <summary>
    /// The device a connection uses.
    /// </summary>
    public class ConnectionDevice
    {
    }
}
