using System;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// The summary of one trip.
    /// </summary>
    public class TripSummary
    {
    }
}
