using System;

namespace Vehicles
{
    /// <summary>
    /// Data of a required update.
    /// </summary>
    public class UpdateRequiredEventArgs : EventArgs
    {
    }
}
