using System;

namespace Core
{
    /// <summary>
    /// Extras.
    /// </summary>
    public class __n2f0fd1e89b8de1d57292742e
    {
    }
}
