using System;

namespace Charting
{
    /// <summary>
    /// An axis kind.
    /// </summary>
    public enum AxisKind
    {
        Average,
        Samples,
        Current,
        Standard,
    }
}
