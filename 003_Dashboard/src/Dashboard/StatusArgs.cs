/*
 * Event arguments carrying one Skin, set at construction and read through Status.
 */
using System;

namespace Dashboard
{
    public class StatusArgs : EventArgs
    {
        private Skin _status = null;
        public StatusArgs(Skin status)
        {
            _status = status;
        }

        public Skin Status { get { return _status; } }
    }
}
