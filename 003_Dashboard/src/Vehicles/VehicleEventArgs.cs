using System;

namespace Vehicles
{
    /// <summary>
    /// Data of a vehicle event.
    /// </summary>
    public class VehicleEventArgs : EventArgs
    {
    }
}
