using System;

namespace Dashboard
{
    /// <summary>
    /// An adapter device found on this machine, as listed for the user to pick.
    /// </summary>
    public class Device
    {
    }
}
