using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Core
{
    /// <summary>
    /// A calculated PID: a value the program works out by an equation from the values of other
    /// PIDs (each referred to as its key in square brackets), not one the vehicle answers.
    /// </summary>
    public class CalculatedPid : PidCodepoint
    {
        private readonly PidEquation equation;
        private readonly Dictionary<string, double> inputs = new Dictionary<string, double>();

        public CalculatedPid(string key, string name, string units, PidEquation equation)
            : base(key, name, units, true, 2)
        {
            if (equation.BytesNeeded > 0)
            {
                throw new FormatException("A calculated PID's equation refers to other PIDs, not to data bytes.");
            }
            this.equation = equation;
        }

        /// <summary>
        /// Whether every PID the equation refers to is among the PIDs given.
        /// </summary>
        public bool IsSupportedBy(IEnumerable<PidCodepoint> supported)
        {
            return equation.References.All(id => supported.Any(pid => pid.GetIdentifier() == id));
        }

        /// <summary>
        /// The PIDs the equation refers to that have been made so far.
        /// </summary>
        public PidCodepoint[] GetInputs()
        {
            return equation.References.Distinct().Select(id => Find(id)).Where(pid => pid != null).ToArray();
        }

        /// <summary>
        /// Takes a reading in: the value of a PID the equation refers to is kept, and once every
        /// one of them has been read the PID's value is worked out from the latest. Null for any
        /// other reading, before all have been read, or when the result is no number (a division
        /// by zero).
        /// </summary>
        internal DataItem Add(PidResponse reading)
        {
            DataItem item = reading as DataItem;
            if (item == null || !equation.References.Contains(item.GetPid().GetIdentifier()))
            {
                return null;
            }
            lock (inputs)
            {
                inputs[item.GetPid().GetIdentifier()] = item.GetValue();
                if (equation.References.Any(id => !inputs.ContainsKey(id)))
                {
                    return null;
                }
                double value = equation.Evaluate(new byte[0], id => inputs[id]);
                return double.IsNaN(value) || double.IsInfinity(value) ? null : new DataItem(this, value);
            }
        }

        /// <summary>
        /// The equation with each PID it refers to named, for a PID that has no name of its own.
        /// </summary>
        internal static string NameOf(PidEquation equation)
        {
            return Regex.Replace(equation.GetText(), @"\[([^\]]*)\]", match =>
            {
                PidCodepoint pid = Find(match.Groups[1].Value.Trim());
                return pid != null ? "[" + pid.Name + "]" : match.Value;
            });
        }
    }
}
