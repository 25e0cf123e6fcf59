using System;

namespace Session
{
    /// <summary>
    /// Size of the icons.
    /// </summary>
    public enum IconSize
    {
        Percent100,
    }
}
