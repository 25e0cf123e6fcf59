using System;

namespace Core
{
    /// <summary>
    /// A part of the core that is switched on or off as a whole, such as the simulator or the
    /// sharing of data; off until switched on.
    /// </summary>
    public class FeatureSwitch
    {
        private volatile bool enabled;

        /// <summary>
        /// True while the part is switched on.
        /// </summary>
        public bool IsActive
        {
            get { return enabled; }
        }

        public void SetEnabled(bool value)
        {
            enabled = value;
        }
    }
}
