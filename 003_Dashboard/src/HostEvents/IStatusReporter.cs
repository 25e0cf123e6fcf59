using System;

namespace HostEvents
{
    /// <summary>
    /// Reports status.
    /// </summary>
    public interface IStatusReporter
    {
    }
}
