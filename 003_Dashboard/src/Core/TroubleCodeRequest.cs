using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// A request to read trouble codes: the OBD codes, the modules to read, and which kinds of
    /// module codes. Current codes are read unless switched off.
    /// </summary>
    public class TroubleCodeRequest
    {
        private bool readObdCodes;
        private List<ObdMonitor> modules = new List<ObdMonitor>();
        private bool readCurrent = true;
        private bool readHistorical;

        public bool GetReadObdCodes()
        {
            return readObdCodes;
        }

        public void SetReadObdCodes(bool value)
        {
            readObdCodes = value;
        }

        /// <summary>
        /// Never null; an empty list reads no module.
        /// </summary>
        public List<ObdMonitor> GetModules()
        {
            return modules;
        }

        public void SetModules(List<ObdMonitor> value)
        {
            modules = value ?? new List<ObdMonitor>();
        }

        public bool GetReadCurrent()
        {
            return readCurrent;
        }

        public void SetReadCurrent(bool value)
        {
            readCurrent = value;
        }

        public bool GetReadHistorical()
        {
            return readHistorical;
        }

        public void SetReadHistorical(bool value)
        {
            readHistorical = value;
        }
    }
}
