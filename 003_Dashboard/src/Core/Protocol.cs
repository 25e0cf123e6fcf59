using System;

namespace Core
{
    /// <summary>
    /// An OBD protocol.
    /// </summary>
    public enum Protocol
    {
        Auto,
    }
}
