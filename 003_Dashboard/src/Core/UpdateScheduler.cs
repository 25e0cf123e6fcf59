using System;

namespace Core
{
    /// <summary>
    /// Schedules readings on the timer's ticks.
    /// </summary>
    public class UpdateScheduler
    {
        /// <summary>
        /// The number of ticks between two reads at the given frequency: the highest frequency
        /// reads on every tick and each step down halves the rate; None gives 0, never read.
        /// </summary>
        public static uint GetInterval(UpdateFrequency frequency)
        {
            if (frequency == UpdateFrequency.None)
            {
                return 0;
            }
            return 1u << (UpdateFrequency.HighestFrequency - frequency);
        }
    }
}
