using System;

namespace Session
{
    /// <summary>
    /// The user's settings.
    /// </summary>
    public class UserSettings
    {
    }
}
