using System;

namespace Core
{
    /// <summary>
    /// Asks the user to pick one of several ECUs.
    /// </summary>
    public class EcuSelectionEventArgs : EventArgs
    {
    }
}
