using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a change of state: the state before and after, and while a log plays, its file and
    /// the snapshot of the data it replays.
    /// </summary>
    public class StateEventArgs : EventArgs
    {
        private readonly PlaybackState previousState;
        private readonly PlaybackState state;
        private readonly Core.DataSnapshot snapshot;

        public StateEventArgs(PlaybackState previousState, PlaybackState state, Core.DataSnapshot snapshot, string fileName)
        {
            this.previousState = previousState;
            this.state = state;
            this.snapshot = snapshot;
            this.FileName = fileName;
        }

        public string FileName { get; private set; }

        public PlaybackState GetState()
        {
            return this.state;
        }

        /// <summary>
        /// True when the state differs from the one before.
        /// </summary>
        public bool IsChanged()
        {
            return this.previousState != this.state;
        }

        /// <summary>
        /// True while started or paused.
        /// </summary>
        public bool IsActive()
        {
            return this.state != PlaybackState.Stopped;
        }

        public Core.DataSnapshot GetSnapshot()
        {
            return this.snapshot;
        }
    

        /// <summary>
        /// True while the live session with the vehicle runs; a played log has a file, the live
        /// session none.
        /// </summary>
        public bool IsConnected
        {
            get { return IsActive() && this.FileName == null; }
        }
    }
}
