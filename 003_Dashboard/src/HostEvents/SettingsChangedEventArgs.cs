using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a change of the settings.
    /// </summary>
    public class SettingsChangedEventArgs : EventArgs
    {
    }
}
