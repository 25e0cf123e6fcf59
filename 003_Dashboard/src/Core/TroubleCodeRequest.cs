using System;

namespace Core
{
    /// <summary>
    /// A request to read trouble codes.
    /// </summary>
    public class TroubleCodeRequest
    {
    }
}
