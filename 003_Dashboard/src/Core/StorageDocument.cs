using System;

namespace Core
{
    /// <summary>
    /// A stored document of settings.
    /// </summary>
    public class StorageDocument
    {
    }
}
