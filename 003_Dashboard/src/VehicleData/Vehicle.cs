using System;

namespace VehicleData
{
    /// <summary>
    /// A vehicle found by a scan.
    /// </summary>
    public class Vehicle
    {
    }
}
