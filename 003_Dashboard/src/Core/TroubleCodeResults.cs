using System;

namespace Core
{
    /// <summary>
    /// Trouble code results.
    /// </summary>
    public class TroubleCodeResults
    {
    }
}
