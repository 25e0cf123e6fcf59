using System;

namespace Core
{
    /// <summary>
    /// A feature of the program that the adapter's connection turns on or off as the licence
    /// allows.
    /// </summary>
    public enum Feature
    {
        Customization
    }
}
