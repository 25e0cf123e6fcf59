using System;

namespace Core
{
    /// <summary>
    /// A kind of data.
    /// </summary>
    public class DataKind
    {
    }
}
