using System;

namespace __nf0d1d32c81b080172ba56a6f
{
    /// <summary>
    /// The selected device.
    /// </summary>
    public class SelectedDevice
    {
    }
}
