using System;

namespace Core
{
    /// <summary>
    /// The adapter and vehicle information read during a connection.
    /// </summary>
    public class ScanSession
    {
    }
}
