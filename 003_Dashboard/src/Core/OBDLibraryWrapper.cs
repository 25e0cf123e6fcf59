using System;

namespace Core
{
    /// <summary>
    /// The adapter connection settings the OBD core works with.
    /// </summary>
    public class OBDLibraryWrapper
    {
    }
}
