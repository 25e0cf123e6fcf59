using System;

namespace Core
{
    /// <summary>
    /// A standard PID: one SAE J1979 defines in mode 01, known by its key ("01" and the PID number
    /// in hex), which the core requests from the vehicle and decodes by the standard's formula.
    /// </summary>
    public class StandardPid : PidCodepoint
    {
        public StandardPid(string key, string name, string units, bool numeric)
            : base(key, name, units, numeric)
        {
        }

        public StandardPid(string key, string name, string units, bool numeric, int decimalPlaces)
            : base(key, name, units, numeric, decimalPlaces)
        {
        }
    }
}
