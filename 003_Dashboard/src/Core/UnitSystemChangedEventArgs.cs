using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the unit system.
    /// </summary>
    public class UnitSystemChangedEventArgs : EventArgs
    {
    }
}
