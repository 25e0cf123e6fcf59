using System;

namespace Core
{
    /// <summary>
    /// An OBD monitor: a module of the vehicle whose codes can be read, known by the ECU that
    /// answers for it.
    /// </summary>
    public class ObdMonitor
    {
        private readonly EcuIdentifier ecu;
        private readonly string name;

        public ObdMonitor(EcuIdentifier ecu, string name)
        {
            this.ecu = ecu;
            this.name = name;
        }

        /// <summary>
        /// The ECU's name where it gave one, else its address.
        /// </summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(name) ? ecu.ToString() : name;
        }
    }
}
