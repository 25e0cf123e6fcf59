using System;

namespace Core
{
    /// <summary>
    /// The standard (SAE J1979, mode 01) PIDs that dashboard items are bound to before the user
    /// picks one, and that the default gauge page shows.
    /// </summary>
    public class PidCatalog
    {
        internal static readonly PidCatalog Instance = new PidCatalog();

        private readonly PidCodepoint engineSpeed = new StandardPid("010C", "Engine RPM", "rpm", true);
        private readonly PidCodepoint vehicleSpeed = new StandardPid("010D", "Vehicle speed", "km/h", true);
        private readonly PidCodepoint fuelRate = new StandardPid("015E", "Engine fuel rate", "L/h", true, 2);
        private readonly PidCodepoint distanceSinceCleared = new StandardPid("0131", "Distance traveled since codes cleared", "km", true);
        private readonly PidCodepoint freezeFrameCode = new StandardPid("0102", "DTC that caused freeze frame", string.Empty, false);
        private readonly PidCodepoint runTime = new StandardPid("011F", "Run time since engine start", "s", true);

        private PidCatalog()
        {
        }

        /// <summary>
        /// The PID a new gauge, bar or display shows: the engine speed.
        /// </summary>
        public PidCodepoint Default
        {
            get { return engineSpeed; }
        }

        /// <summary>
        /// The default gauge page's first value: the vehicle speed.
        /// </summary>
        public PidCodepoint Primary
        {
            get { return vehicleSpeed; }
        }

        /// <summary>
        /// The default gauge page's second value: the engine speed.
        /// </summary>
        public PidCodepoint Secondary
        {
            get { return engineSpeed; }
        }

        /// <summary>
        /// The value the default gauge page derives its reading from: the engine fuel rate.
        /// </summary>
        public PidCodepoint Derived
        {
            get { return fuelRate; }
        }

        /// <summary>
        /// The distance the trip display logs under.
        /// </summary>
        public PidCodepoint TripData
        {
            get { return distanceSinceCleared; }
        }
    

        private readonly PidCodepoint fuelSystemStatus = new StandardPid("0103", "Fuel system status", string.Empty, false);

        /// <summary>
        /// The fuel system status, whose answer tells open and closed loop apart.
        /// </summary>
        public PidCodepoint FuelSystemStatus
        {
            get { return fuelSystemStatus; }
        }

        /// <summary>
        /// The code that stored the freeze frame (PID $02).
        /// </summary>
        public PidCodepoint FreezeFrameCode
        {
            get { return freezeFrameCode; }
        }

        /// <summary>
        /// The time run since the engine started, which a new chart plots first.
        /// </summary>
        public PidCodepoint ElapsedTime
        {
            get { return runTime; }
        }
    }
}
