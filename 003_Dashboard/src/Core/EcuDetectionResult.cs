using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// The ECUs found while connecting, their supported PIDs and names, and the one selected for
    /// requests. The selection may change after the connect, while the user picks.
    /// </summary>
    public class EcuDetectionResult : EventArgs
    {
        private readonly SortedDictionary<EcuIdentifier, EcuPidInfo> supportedPids = new SortedDictionary<EcuIdentifier, EcuPidInfo>();
        private readonly Dictionary<EcuIdentifier, string> ecuNames = new Dictionary<EcuIdentifier, string>();
        private readonly List<EcuIdentifier> selectedEcus = new List<EcuIdentifier>();
        private readonly object sync = new object();

        internal void Add(EcuIdentifier ecu, EcuPidInfo pids, string name)
        {
            supportedPids[ecu] = pids;
            ecuNames[ecu] = name;
        }

        public IDictionary<EcuIdentifier, EcuPidInfo> GetSupportedPids()
        {
            return supportedPids;
        }

        public IDictionary<EcuIdentifier, string> GetEcuNames()
        {
            return ecuNames;
        }

        public IList<EcuIdentifier> GetSelectedEcus()
        {
            lock (sync)
            {
                return selectedEcus.ToArray();
            }
        }

        /// <summary>
        /// Makes the ECU the one requests go to; an ECU that was not found is ignored.
        /// </summary>
        public void SelectEcu(EcuIdentifier ecu)
        {
            if (ecu == null || !supportedPids.ContainsKey(ecu))
            {
                return;
            }
            lock (sync)
            {
                selectedEcus.Clear();
                selectedEcus.Add(ecu);
            }
        }

        /// <summary>
        /// The selected ECU, or null before one is chosen.
        /// </summary>
        public EcuIdentifier SelectedEcu
        {
            get
            {
                lock (sync)
                {
                    return selectedEcus.Count > 0 ? selectedEcus[0] : null;
                }
            }
        }
    }
}
