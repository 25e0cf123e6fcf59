using System;
using System.Globalization;

namespace Core
{
    /// <summary>
    /// An auxiliary PID: a value the adapter measures itself, read by one of its own commands
    /// rather than by an OBD-II request (e.g. ATRV, the supply voltage at the diagnostic socket).
    /// </summary>
    public class ExtendedPid : PidCodepoint
    {
        private readonly string command;

        public ExtendedPid(string key, string name, string units, string command)
            : base(key, name, units, true, 1)
        {
            this.command = command;
        }

        /// <summary>
        /// Sends the PID's command to the adapter and reads the number its answer holds (units
        /// such as the "V" after a voltage are dropped); null when the answer holds no number.
        /// </summary>
        internal DataItem Read(EcuSelectionModel model)
        {
            string answer = model.SendTerminalCommand(command, null);
            foreach (string line in answer.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string text = line.Trim().TrimEnd(GetUnits().ToCharArray()).Trim();
                double value;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return new DataItem(this, value);
                }
            }
            return null;
        }
    }
}
