using System;

namespace b
{
    /// <summary>
    /// Registration state of this installation.
    /// </summary>
    public class RegistrationService
    {
    }
}
