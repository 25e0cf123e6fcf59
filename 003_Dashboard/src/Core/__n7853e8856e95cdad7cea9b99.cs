using System;

namespace Core
{
    /// <summary>
    /// Tags.
    /// </summary>
    public class __n7853e8856e95cdad7cea9b99
    {
    }
}
