using System;

namespace Garage
{
    /// <summary>
    /// A vehicle profile.
    /// </summary>
    public class VehicleProfile
    {
    }
}
