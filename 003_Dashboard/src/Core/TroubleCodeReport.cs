using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// A trouble code report: the choice made in the module list, whether the OBD codes are
    /// included and which modules.
    /// </summary>
    public class TroubleCodeReport
    {
        private bool readObdCodes;
        private List<ObdMonitor> modules = new List<ObdMonitor>();

        public bool GetReadObdCodes()
        {
            return readObdCodes;
        }

        public void SetReadObdCodes(bool value)
        {
            readObdCodes = value;
        }

        /// <summary>
        /// Never null; empty when no module is chosen.
        /// </summary>
        public List<ObdMonitor> GetModules()
        {
            return modules;
        }

        public void SetModules(List<ObdMonitor> value)
        {
            modules = value ?? new List<ObdMonitor>();
        }
    }
}
