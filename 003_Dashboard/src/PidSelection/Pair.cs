using System;

namespace PidSelection
{
    /// <summary>
    /// A pair.
    /// </summary>
    public class Pair<TFirst, TSecond>
    {
    }
}
