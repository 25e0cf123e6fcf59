using System;

namespace Core
{
    /// <summary>
    /// The PIDs an ECU supports.
    /// </summary>
    public class EcuPidInfo
    {
    }
}
