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
        private readonly Playback playback = new Playback();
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
        public Playback Playback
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

        private static int dwellTime;

        /// <summary>
        /// Sets the pause, in milliseconds, that the monitor leaves between two PID requests;
        /// a negative value counts as zero.
        /// </summary>
        public static void __n31eb8dece48e34686e43a833(int milliseconds)
        {
            dwellTime = Math.Max(0, milliseconds);
        }

        /// <summary>
        /// The pause, in milliseconds, between two PID requests.
        /// </summary>
        public static int __n3eafc9dedcfa321ec259758f()
        {
            return dwellTime;
        }

        private bool pollingEnabled;
        private bool keepAliveEnabled;

        /// <summary>
        /// Whether the monitor keeps polling the PIDs it watches.
        /// </summary>
        public bool __nad1072e54ec6b168db725a04()
        {
            return pollingEnabled;
        }

        public void __nc33efb034236031362e49c12(bool enabled)
        {
            pollingEnabled = enabled;
        }

        /// <summary>
        /// Whether the monitor keeps the vehicle's session alive while it isn't polling.
        /// </summary>
        public bool __n63591a38a01790a42346a871()
        {
            return keepAliveEnabled;
        }

        public void __ne83d04e4488e584fa7bcddaf(bool enabled)
        {
            keepAliveEnabled = enabled;
        }
    }
}
