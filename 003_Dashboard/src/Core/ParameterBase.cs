using System;

namespace Core
{
    /// <summary>
    /// A parameter value of a freeze frame.
    /// </summary>
    public class ParameterBase
    {
    }
}
