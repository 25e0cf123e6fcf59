using System;

namespace Core
{
    /// <summary>
    /// The OBD interface.
    /// </summary>
    public class Interface
    {
    }
}
