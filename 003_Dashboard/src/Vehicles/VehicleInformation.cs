using System;

namespace Vehicles
{
    /// <summary>
    /// Vehicle information.
    /// </summary>
    public class VehicleInformation
    {
    }
}
