using System;

namespace Core
{
    /// <summary>
    /// A vehicle profile.
    /// </summary>
    public class VehicleProfile
    {
    }
}
