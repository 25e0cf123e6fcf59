using System;

namespace Core
{
    /// <summary>
    /// A parameter item.
    /// </summary>
    public class ParameterItem
    {
    }
}
