using System;

namespace Core
{
    /// <summary>
    /// How a connection attempt ended without a connection.
    /// </summary>
    public enum ConnectionErrorKind
    {
        Failed,
        Canceled,
    }
}
