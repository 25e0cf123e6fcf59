using System;

namespace HostEvents
{
    /// <summary>
    /// Maps a data source (PID) to a displayed value.
    /// </summary>
    public class DataMapping
    {
    }
}
