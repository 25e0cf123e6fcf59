using System;

namespace Core
{
    /// <summary>
    /// Ends an adapter detection the user cancelled.
    /// </summary>
    public class DetectionCancelledException : Exception
    {
    }
}
