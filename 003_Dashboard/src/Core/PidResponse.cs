using System;

namespace Core
{
    /// <summary>
    /// A PID response.
    /// </summary>
    public class PidResponse
    {
    }
}
