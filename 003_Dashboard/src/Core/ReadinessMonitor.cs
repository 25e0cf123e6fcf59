using System;

namespace Core
{
    /// <summary>
    /// A readiness monitor as the vehicle reports it: whether it is available on the vehicle,
    /// whether its test has completed, and whether it runs continuously.
    /// </summary>
    public class ReadinessMonitor
    {
        private readonly string name;
        private readonly bool isAvailable;
        private readonly bool isComplete;
        private readonly bool isContinuous;

        public ReadinessMonitor(string name, bool isAvailable, bool isComplete, bool isContinuous)
        {
            this.name = name;
            this.isAvailable = isAvailable;
            this.isComplete = isComplete;
            this.isContinuous = isContinuous;
        }

        public string GetName()
        {
            return name;
        }

        public bool GetIsAvailable()
        {
            return isAvailable;
        }

        public bool GetIsComplete()
        {
            return isComplete;
        }

        public bool GetIsContinuous()
        {
            return isContinuous;
        }
    }
}
