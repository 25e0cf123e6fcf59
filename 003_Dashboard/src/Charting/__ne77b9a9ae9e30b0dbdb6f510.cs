using System;

namespace Charting
{
    /// <summary>
    /// A colour scheme.
    /// </summary>
    public class __ne77b9a9ae9e30b0dbdb6f510
    {
    }
}
