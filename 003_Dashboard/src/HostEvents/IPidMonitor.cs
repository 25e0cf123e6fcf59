using System;
using System.Globalization;

namespace HostEvents
{
    /// <summary>
    /// Monitors PIDs and reports their values.
    /// </summary>
    public class IPidMonitor
    {
        private readonly Core.EcuSelectionModel model;
        private readonly Session.MessageSink messageSink;
        private readonly PlaybackState playback = new PlaybackState();
        private CultureInfo culture = CultureInfo.CurrentCulture;
        private IPlotHost plotHost;
        private volatile bool running;

        public IPidMonitor(Core.EcuSelectionModel model, Session.MessageSink messageSink)
        {
            this.model = model;
            this.messageSink = messageSink;
        }

        public event EventHandler<ErrorEventArgs> ErrorOccurred;
        public event EventHandler<DataEventArgs> DataReceived;
        public event EventHandler<CycleEventArgs> CycleCompleted;

        /// <summary>
        /// The playback of a recorded log through this monitor.
        /// </summary>
        public PlaybackState Playback
        {
            get { return this.playback; }
        }

        /// <summary>
        /// Whether PIDs are being requested.
        /// </summary>
        public bool IsRunning
        {
            get { return this.running; }
        }

        /// <summary>
        /// The culture values are formatted in.
        /// </summary>
        public void SetCulture(CultureInfo culture)
        {
            this.culture = culture;
        }

        /// <summary>
        /// The view that plots the monitored values.
        /// </summary>
        public void SetPlotHost(IPlotHost plotHost)
        {
            this.plotHost = plotHost;
        }

        public void SetRunning(bool running)
        {
            this.running = running;
        }

        /// <summary>
        /// Stops requesting PIDs and ends a running playback.
        /// </summary>
        public void Stop()
        {
            this.running = false;
            this.playback.Stop();
        }

        /// <summary>
        /// Stops the monitor for good; no events are raised afterwards.
        /// </summary>
        public void Close()
        {
            Stop();
            ErrorOccurred = null;
            DataReceived = null;
            CycleCompleted = null;
        }

        protected internal virtual void OnErrorOccurred(ErrorEventArgs e)
        {
            EventHandler<ErrorEventArgs> handler = ErrorOccurred;
            if (handler != null)
                handler(this, e);
        }

        protected internal virtual void OnDataReceived(DataEventArgs e)
        {
            EventHandler<DataEventArgs> handler = DataReceived;
            if (handler != null)
                handler(this, e);
        }

        protected internal virtual void OnCycleCompleted(CycleEventArgs e)
        {
            EventHandler<CycleEventArgs> handler = CycleCompleted;
            if (handler != null)
                handler(this, e);
        }
    }
}
