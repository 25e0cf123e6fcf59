using System;
using Strings = WelmeBex.Resources.General.Strings;

namespace Core
{
    /// <summary>
    /// The keys of the checks the core reads from a connected vehicle, each the PID the answer
    /// is read from.
    /// </summary>
    public class TestKey
    {
        private static readonly TestKey instance = new TestKey();

        private readonly PidCodepoint obdStandard = new PidCodepoint("011C", Strings.OBDStandardText, string.Empty, false);

        private TestKey()
        {
        }

        public static TestKey Instance()
        {
            return instance;
        }

        /// <summary>
        /// The OBD standard the vehicle conforms to (mode 01 PID 1C).
        /// </summary>
        public PidCodepoint ObdStandard
        {
            get { return obdStandard; }
        }
    }
}
