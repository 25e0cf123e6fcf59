using System;

namespace Core
{
    /// <summary>
    /// A freeze frame read from the vehicle.
    /// </summary>
    public class FreezeFrame
    {
    }
}
