using System;

namespace Core
{
    /// <summary>
    /// A manufacturer PID.
    /// </summary>
    public class ManufacturedItem
    {
    }
}
