using System;

namespace Forms2
{
    /// <summary>
    /// An axis title.
    /// </summary>
    public class AxisTitle
    {
    }
}
