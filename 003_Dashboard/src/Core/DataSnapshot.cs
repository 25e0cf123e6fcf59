using System;

namespace Core
{
    /// <summary>
    /// A snapshot of data.
    /// </summary>
    public class DataSnapshot
    {
    }
}
