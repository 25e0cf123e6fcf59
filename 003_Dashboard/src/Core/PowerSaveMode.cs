using System;

namespace Core
{
    /// <summary>
    /// The power save modes of the scan tool.
    /// </summary>
    public enum PowerSaveMode
    {
        Default,
        Rabbit
    }
}
