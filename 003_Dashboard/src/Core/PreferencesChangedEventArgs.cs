using System;

namespace Core
{
    /// <summary>
    /// Data of a change of preferences.
    /// </summary>
    public class PreferencesChangedEventArgs : EventArgs
    {
    }
}
