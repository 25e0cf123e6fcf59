using System;

namespace Contacts
{
    /// <summary>
    /// Raised by the vehicle manager when another vehicle becomes the active one.
    /// </summary>
    public class ActiveVehicleChangedEventArgs : EventArgs
    {
    }
}
