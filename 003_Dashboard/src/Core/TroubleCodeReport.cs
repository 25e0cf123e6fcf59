using System;

namespace Core
{
    /// <summary>
    /// A trouble code report.
    /// </summary>
    public class TroubleCodeReport
    {
    }
}
