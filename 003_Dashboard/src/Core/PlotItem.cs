using System;

namespace Core
{
    /// <summary>
    /// A plot item.
    /// </summary>
    public class PlotItem
    {
    }
}
