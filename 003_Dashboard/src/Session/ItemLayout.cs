using System;

namespace Session
{
    /// <summary>
    /// Layout of the items.
    /// </summary>
    public enum ItemLayout
    {
        Manual,
        OnDtc,
        List,
    }
}
