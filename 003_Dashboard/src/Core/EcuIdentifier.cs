using System;

namespace Core
{
    /// <summary>
    /// Identifies an ECU found on the vehicle's network.
    /// </summary>
    public class EcuIdentifier
    {
    }
}
