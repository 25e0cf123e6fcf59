using System;

namespace Core
{
    /// <summary>
    /// An adapter device the OBD core talks to.
    /// </summary>
    public interface IDeviceAdapter
    {
    }
}
