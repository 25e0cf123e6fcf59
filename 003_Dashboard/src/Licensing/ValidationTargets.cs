using System;

namespace Licensing
{
    /// <summary>
    /// The details a licence is validated against.
    /// </summary>
    public class ValidationTargets
    {
    }
}
