using System;

namespace Core
{
    /// <summary>
    /// How often a reading is polled, from every timer tick down to never.
    /// </summary>
    public enum UpdateFrequency
    {
        None,
        LowestFrequency,
        LowFrequency,
        MediumFrequency,
        HighFrequency,
        HighestFrequency
    }
}
