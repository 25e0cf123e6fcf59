using System;

namespace Core
{
    /// <summary>
    /// A parameter whose data is shown.
    /// </summary>
    public class DataParameter
    {
    }
}
