using System;

namespace Core
{
    /// <summary>
    /// Power save settings.
    /// </summary>
    public class PowerSaveState
    {
    }
}
