using System;

namespace Navigation
{
    /// <summary>
    /// Wraps responses.
    /// </summary>
    public class ResponseWrapperFactory
    {
    }
}
