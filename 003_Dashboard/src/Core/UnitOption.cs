using System;

namespace Core
{
    /// <summary>
    /// A unit setting.
    /// </summary>
    public class UnitOption
    {
    }
}
