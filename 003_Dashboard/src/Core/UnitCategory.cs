using System;

namespace Core
{
    /// <summary>
    /// A unit category.
    /// </summary>
    public class UnitCategory
    {
    }
}
