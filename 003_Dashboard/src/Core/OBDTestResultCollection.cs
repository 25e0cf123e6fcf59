using System;

namespace Core
{
    /// <summary>
    /// Test results.
    /// </summary>
    public class OBDTestResultCollection
    {
    }
}
