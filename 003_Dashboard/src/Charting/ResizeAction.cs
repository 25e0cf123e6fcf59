using System;

namespace Charting
{
    /// <summary>
    /// What a chart does with its points when it is resized.
    /// </summary>
    public enum ResizeAction
    {
        Nothing,
        Scatter,
        MaintainGrid,
    }
}
