using System;

namespace HostEvents
{
    /// <summary>
    /// Mode.
    /// </summary>
    public enum __n4c989e7b0bdd8d9c81d6e18d
    {
        Normal,
        ResponseTime,
    }
}
