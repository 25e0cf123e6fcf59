using System;

namespace HostEvents
{
    /// <summary>
    /// The playback of a recorded log through the monitor: which file plays and how much of it is left.
    /// </summary>
    public class Playback
    {
        private string fileName;
        private DateTime endTime;

        public event EventHandler<StateEventArgs> StateChanged;

        public bool IsPlaying
        {
            get { return this.fileName != null; }
        }

        /// <summary>
        /// The file being played; null when nothing plays.
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
        }

        /// <summary>
        /// Seconds until the playing file ends; 0 when nothing plays.
        /// </summary>
        public double RemainingSeconds
        {
            get
            {
                if (!IsPlaying)
                    return 0d;
                return Math.Max(0d, (this.endTime - DateTime.Now).TotalSeconds);
            }
        }

        /// <summary>
        /// Starts playing a file whose records span the given duration.
        /// </summary>
        public void Start(string fileName, TimeSpan duration)
        {
            this.fileName = fileName;
            this.endTime = DateTime.Now + duration;
            OnStateChanged(new StateEventArgs(PlaybackState.Stopped, PlaybackState.Started, null, fileName));
        }

        public void Stop()
        {
            if (!IsPlaying)
                return;
            string file = this.fileName;
            this.fileName = null;
            OnStateChanged(new StateEventArgs(PlaybackState.Started, PlaybackState.Stopped, null, file));
        }

        protected virtual void OnStateChanged(StateEventArgs e)
        {
            EventHandler<StateEventArgs> handler = StateChanged;
            if (handler != null)
                handler(this, e);
        }
    

        /// <summary>
        /// True while a file plays.
        /// </summary>
        public bool IsActive()
        {
            return IsPlaying;
        }

        public void AddStateChanged(EventHandler<StateEventArgs> handler)
        {
            StateChanged += handler;
        }

        public void RemoveStateChanged(EventHandler<StateEventArgs> handler)
        {
            StateChanged -= handler;
        }
    }
}
