using System;

namespace Core
{
    /// <summary>
    /// A fuel economy PID: a value the program works out from the vehicle speed and the engine
    /// fuel rate it reads, not one the vehicle answers.
    /// </summary>
    public class FuelEconomyPid : PidCodepoint
    {
        public FuelEconomyPid(string key, string name, string units)
            : base(key, name, units, true, 1)
        {
        }
    }
}
