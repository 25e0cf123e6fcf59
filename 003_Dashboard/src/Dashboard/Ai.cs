using System;

namespace Dashboard
{
    /// <summary>
    /// The program's host.
    /// </summary>
    public class Ai
    {
    }
}
