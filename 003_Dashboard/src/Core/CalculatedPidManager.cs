using System;
using System.Collections.Generic;
using System.Linq;

namespace Core
{
    /// <summary>
    /// The calculated PIDs the program's formulas work out, one for each formula, made when first
    /// asked for so they keep their identity; every reading is passed to them.
    /// </summary>
    public class CalculatedPidManager
    {
        internal static readonly CalculatedPidManager Instance = new CalculatedPidManager();

        private const string KeyPrefix = "=";

        private readonly Dictionary<string, CalculatedPid> pids = new Dictionary<string, CalculatedPid>();

        private CalculatedPidManager()
        {
        }

        /// <summary>
        /// The calculated PID the formula works out; throws a FormatException when the text is
        /// no formula over other PIDs.
        /// </summary>
        public CalculatedPid Get(string formula)
        {
            PidEquation equation = PidEquation.Parse(formula);
            string key = KeyPrefix + equation.GetText().Trim();
            lock (pids)
            {
                CalculatedPid pid;
                if (!pids.TryGetValue(key, out pid))
                {
                    pid = new CalculatedPid(key, CalculatedPid.NameOf(equation), string.Empty, equation);
                    pids.Add(key, pid);
                }
                return pid;
            }
        }

        /// <summary>
        /// The calculated PIDs whose inputs the vehicle answers: its PIDs, or the fuel usage
        /// values worked out from them.
        /// </summary>
        public CalculatedPid[] GetSupportedPids(EcuSelectionModel obd)
        {
            List<PidCodepoint> supported = new List<PidCodepoint>(obd.GetAllPids());
            supported.AddRange(PidCodepoint.GetCustomSet().GetItems(obd));
            lock (pids)
            {
                return pids.Values.Where(pid => pid.IsSupportedBy(supported)).ToArray();
            }
        }

        /// <summary>
        /// Takes a reading in; gives the values of the calculated PIDs it completes.
        /// </summary>
        internal IList<DataItem> Add(PidResponse reading)
        {
            CalculatedPid[] all;
            lock (pids)
            {
                all = pids.Values.ToArray();
            }
            return all.Select(pid => pid.Add(reading)).Where(item => item != null).ToList();
        }
    }
}
