using System;

namespace Core
{
    /// <summary>
    /// The auxiliary PIDs: the values the adapter measures itself, offered beside the vehicle's
    /// PIDs.
    /// </summary>
    public class AuxiliaryPidSet
    {
        internal static readonly AuxiliaryPidSet Instance = new AuxiliaryPidSet();

        private readonly ExtendedPid supplyVoltage = new ExtendedPid("ATRV", "Battery voltage", "V", "ATRV");

        private AuxiliaryPidSet()
        {
        }

        public PidCodepoint[] GetAll()
        {
            return new PidCodepoint[] { supplyVoltage };
        }
    }
}
