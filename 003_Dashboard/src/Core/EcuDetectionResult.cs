using System;

namespace Core
{
    /// <summary>
    /// The ECUs found while connecting.
    /// </summary>
    public class EcuDetectionResult
    {
    }
}
