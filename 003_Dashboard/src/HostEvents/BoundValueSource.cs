using System;

namespace HostEvents
{
    /// <summary>
    /// A value source bound to data.
    /// </summary>
    public abstract class BoundValueSource
    {
    }
}
