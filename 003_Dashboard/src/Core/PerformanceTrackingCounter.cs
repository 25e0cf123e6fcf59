using System;

namespace Core
{
    /// <summary>
    /// One in-use performance tracking counter (mode 09, info type 08 or 0B): its SAE name, what
    /// it counts and its count.
    /// </summary>
    public class PerformanceTrackingCounter
    {
        private string name;
        private string description;
        private int value;

        public PerformanceTrackingCounter(string name, string description, int value)
        {
            this.name = name;
            this.description = description;
            this.value = value;
        }

        public string GetName()
        {
            return name;
        }

        public string GetDescription()
        {
            return description;
        }

        public int GetValue()
        {
            return value;
        }
    }
}
