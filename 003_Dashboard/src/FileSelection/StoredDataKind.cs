using System;

namespace FileSelection
{
    /// <summary>
    /// The kinds of data stored for a vehicle.
    /// </summary>
    public enum StoredDataKind
    {
        MonitorStatusReport,
    }
}
