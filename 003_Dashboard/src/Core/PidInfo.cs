using System;

namespace Core
{
    /// <summary>
    /// Information on a PID.
    /// </summary>
    public class PidInfo
    {
    }
}
