using System;

namespace Core
{
    /// <summary>
    /// An item of a browsable PID list.
    /// </summary>
    public class BrowseItem
    {
    }
}
