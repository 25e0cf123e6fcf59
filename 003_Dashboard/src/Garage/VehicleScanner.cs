using System;

namespace Garage
{
    /// <summary>
    /// Scans the vehicle.
    /// </summary>
    public class VehicleScanner
    {
    }
}
