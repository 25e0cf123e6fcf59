using System;

namespace Core
{
    /// <summary>
    /// Identifies a PID response.
    /// </summary>
    public class PidKey
    {
    }
}
