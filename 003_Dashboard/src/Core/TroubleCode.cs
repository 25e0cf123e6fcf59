using System;

namespace Core
{
    /// <summary>
    /// A trouble code.
    /// </summary>
    public class TroubleCode
    {
    }
}
