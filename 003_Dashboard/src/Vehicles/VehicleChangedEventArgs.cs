using System;

namespace Vehicles
{
    /// <summary>
    /// Data of a change of the vehicle.
    /// </summary>
    public class VehicleChangedEventArgs : EventArgs
    {
    }
}
