using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a change of state.
    /// </summary>
    public class StateEventArgs : EventArgs
    {
        public StateEventArgs(bool isActive, string fileName)
        {
            this.IsActive = isActive;
            this.FileName = fileName;
        }

        /// <summary>
        /// Whether the state is now on (for playback: a file is playing).
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// The file the state concerns, when there is one.
        /// </summary>
        public string FileName { get; private set; }
    }
}
