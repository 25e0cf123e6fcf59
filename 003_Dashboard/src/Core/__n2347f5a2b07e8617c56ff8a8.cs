using System;

namespace Core
{
    /// <summary>
    /// Monitor status.
    /// </summary>
    public class __n2347f5a2b07e8617c56ff8a8
    {
    }
}
