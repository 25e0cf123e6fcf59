using System;

namespace Core
{
    /// <summary>
    /// Scans the vehicle.
    /// </summary>
    public class VehicleScanner
    {
    }
}
