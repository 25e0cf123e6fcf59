using System;

namespace Core
{
    /// <summary>
    /// Scan mode settings.
    /// </summary>
    public class ScanModeSettings
    {
    }
}
