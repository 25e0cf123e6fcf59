/*
 * Event data telling whether the notifying settings control reports itself enabled.
 */
using System;

namespace Dashboard
{
    public class EnabledChangedEventArgs : EventArgs
    {
        public EnabledChangedEventArgs(bool Enabled)
        {
            this.Enabled = Enabled;
        }

        public bool Enabled { get; private set; }
    }
}
