using System;

namespace Core
{
    /// <summary>
    /// Information on a module.
    /// </summary>
    public class ModuleInfo
    {
    }
}
