using System;

namespace Tallies
{
    /// <summary>
    /// A tally log.
    /// </summary>
    public class TallyLog
    {
    }
}
