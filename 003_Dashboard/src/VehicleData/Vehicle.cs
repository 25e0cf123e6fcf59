using System;
using System.Collections.Generic;
using Core;

namespace VehicleData
{
    /// <summary>
    /// A diagnostic network of a vehicle, as the vehicle catalog describes it or a network scan
    /// found it: its name and make, the modules on it, whether reaching it needs an elevated
    /// diagnostic session, and, once scanned, the modules that answered and the warnings of the
    /// scan.
    /// </summary>
    public class Vehicle
    {
        private readonly string name;
        private readonly string make;
        private readonly bool elevatedSession;
        private readonly bool usesScanMonitors;
        private readonly List<ObdMonitor> monitors;
        private readonly List<string> warnings;
        private readonly bool scanned;

        public Vehicle(string name, string make, bool elevatedSession, bool usesScanMonitors, IEnumerable<ObdMonitor> monitors, bool scanned, IEnumerable<string> warnings)
        {
            this.name = name;
            this.make = make;
            this.elevatedSession = elevatedSession;
            this.usesScanMonitors = usesScanMonitors;
            this.monitors = new List<ObdMonitor>(monitors ?? new ObdMonitor[0]);
            this.scanned = scanned;
            this.warnings = new List<string>(warnings ?? new string[0]);
        }

        public string GetName()
        {
            return name;
        }

        public string GetMake()
        {
            return make;
        }

        /// <summary>
        /// True when the network's modules are reached only in an elevated diagnostic session.
        /// </summary>
        public bool RequiresElevatedSession()
        {
            return elevatedSession;
        }

        /// <summary>
        /// True when the codes of every module are read by default, without the user choosing.
        /// </summary>
        public bool UsesScanMonitors()
        {
            return usesScanMonitors;
        }

        /// <summary>
        /// The modules: those that answered when the network is scanned, else those the catalog
        /// lists for it.
        /// </summary>
        public IList<ObdMonitor> GetMonitors()
        {
            return monitors.AsReadOnly();
        }

        /// <summary>
        /// What the scan could not do, one text a module that did not answer.
        /// </summary>
        public IList<string> GetWarnings()
        {
            return warnings.AsReadOnly();
        }

        public bool IsScanned()
        {
            return scanned;
        }

        public int GetModuleCount()
        {
            return monitors.Count;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
