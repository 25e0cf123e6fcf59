using System;

namespace HostEvents
{
    /// <summary>
    /// A display name looked up in the general string resources.
    /// </summary>
    public class GeneralResourcefulDisplayNameAttribute : Attribute
    {
    }
}
