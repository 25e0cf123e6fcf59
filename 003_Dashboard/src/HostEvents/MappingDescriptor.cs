using System;

namespace HostEvents
{
    /// <summary>
    /// Describes a mapping.
    /// </summary>
    public class MappingDescriptor
    {
    }
}
