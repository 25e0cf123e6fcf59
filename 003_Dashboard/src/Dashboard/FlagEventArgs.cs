/*
 * Event arguments holding a fixed Initial flag and a writable Enabled flag.
 */
using System;

namespace Dashboard
{
    public class FlagEventArgs : EventArgs
    {
        /// <summary>
        /// Initial becomes false here, while Enabled keeps its own default of true.
        /// </summary>
        public FlagEventArgs() : this(false)
        {
        }

        private bool _enabled = true;
        public FlagEventArgs(bool initial)
        {
            _initial = initial;
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        private bool _initial = false;
        public bool Initial { get { return _initial; } }
    }
}
