using System;

namespace Core
{
    /// <summary>
    /// Values.
    /// </summary>
    public class __n4c307d97e2a3bb9675a8d72c
    {
    }
}
