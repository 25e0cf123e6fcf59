using System;

namespace Core
{
    /// <summary>
    /// Power save configuration.
    /// </summary>
    public class PowerSaveConfig
    {
    }
}
