using System;

namespace Core
{
    /// <summary>
    /// Vehicle calibration information.
    /// </summary>
    public class __n53b181dd3a9626422d9f3e29
    {
    }
}
