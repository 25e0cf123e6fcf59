using System;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// A tally entry.
    /// </summary>
    public class TallyEntry
    {
    }
}
