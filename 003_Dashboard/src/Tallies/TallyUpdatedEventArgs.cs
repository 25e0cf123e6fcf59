using System;

namespace Tallies
{
    /// <summary>
    /// Data of a tally update.
    /// </summary>
    public class TallyUpdatedEventArgs : EventArgs
    {
    }
}
