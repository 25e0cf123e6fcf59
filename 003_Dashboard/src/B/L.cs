using System;

namespace B
{
    /// <summary>
    /// A result item.
    /// </summary>
    public class L
    {
    }
}
