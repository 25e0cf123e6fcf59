using System;

namespace b
{
    /// <summary>
    /// One record of a registration result.
    /// </summary>
    public class RegistrationItem
    {
    }
}
