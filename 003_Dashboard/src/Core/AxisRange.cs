using System;

namespace Core
{
    /// <summary>
    /// An axis range.
    /// </summary>
    public class AxisRange
    {
    }
}
