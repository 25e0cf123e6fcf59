using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

using Core;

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
            model.SetDataLog(this);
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
            {
                handler(this, e);
                // Speed and fuel rate readings give the fuel economy worked out from them.
                // Readings, and the fuel economy, give the calculated PIDs they complete.
                List<PidResponse> readings = new List<PidResponse> { e.Item };
                foreach (DataItem result in FuelEconomyCalculations.GetCalculation(PidCodepoint.GetFuelRatePid()).Add(e.Item))
                {
                    handler(this, new DataEventArgs(result));
                    readings.Add(result);
                }
                foreach (PidResponse reading in readings)
                    foreach (DataItem result in CalculatedPidManager.Instance.Add(reading))
                        handler(this, new DataEventArgs(result));
            }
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
        public static void SetDwellTime(int milliseconds)
        {
            dwellTime = Math.Max(0, milliseconds);
        }

        /// <summary>
        /// The pause, in milliseconds, between two PID requests.
        /// </summary>
        public static int GetDwellTime()
        {
            return dwellTime;
        }

        private volatile bool pollingEnabled = true;
        private volatile bool keepAliveEnabled;

        /// <summary>
        /// Whether the monitor keeps polling the PIDs it watches.
        /// </summary>
        public bool IsPollingEnabled()
        {
            return pollingEnabled;
        }

        public void SetPollingEnabled(bool enabled)
        {
            pollingEnabled = enabled;
        }

        /// <summary>
        /// Whether the monitor keeps the vehicle's session alive while it isn't polling.
        /// </summary>
        public bool IsKeepAliveEnabled()
        {
            return keepAliveEnabled;
        }

        public void SetKeepAliveEnabled(bool enabled)
        {
            keepAliveEnabled = enabled;
        }
    

        // The live session: the PIDs the registered hosts ask for are requested from the selected
        // ECU in cycles while the core is connected, each answer decoded and raised as
        // DataReceived.
        private const string StateFileName = "PidUpdateRates.xml";
        private readonly object hostSync = new object();
        private readonly List<IPlotHost> hosts = new List<IPlotHost>();
        private readonly PidCollectionsManager collections = new PidCollectionsManager();
        private List<PidCodepoint> monitored = new List<PidCodepoint>();
        private Thread poller;
        private volatile bool paused;
        private volatile bool refreshAll = true;
        private bool hooked;

        public event EventHandler<TimerEventArgs> TimerTick;
        public event EventHandler<StateEventArgs> StateChanged;
        public event EventHandler MonitoredPidsChanged;
        public event EventHandler PauseChanged;

        public event EventHandler<DataEventArgs> PIDUpdated
        {
            add { DataReceived += value; }
            remove { DataReceived -= value; }
        }

        /// <summary>
        /// The monitor is the data session whose state the views follow.
        /// </summary>
        public IPidMonitor State
        {
            get { HookModel(); return this; }
        }

        public IPidMonitor GetConnection()
        {
            HookModel();
            return this;
        }

        public Playback GetPlayback()
        {
            return this.playback;
        }

        public PidCollectionsManager GetCollectionsManager()
        {
            return this.collections;
        }

        /// <summary>
        /// True while the core is connected to an ECU.
        /// </summary>
        public bool IsConnected()
        {
            return this.model.IsConnected();
        }

        /// <summary>
        /// The time a cycle is planned to take: the pause left after each request of the PIDs watched.
        /// </summary>
        public TimeSpan GetInterval()
        {
            int count;
            lock (this.hostSync)
                count = Math.Max(1, this.monitored.Count);
            return TimeSpan.FromMilliseconds(Math.Max(1, dwellTime) * count);
        }

        public void AddDataHandler(EventHandler<DataEventArgs> handler) { HookModel(); DataReceived += handler; }
        public void RemoveDataHandler(EventHandler<DataEventArgs> handler) { DataReceived -= handler; }
        /// <summary>
        /// The fuel display's handler: the fuel system status, the vehicle speed and the fuel rate
        /// are requested from then on, and the fuel economy worked out from them is raised too.
        /// </summary>
        public void AddFuelEconomyHandler(EventHandler<DataEventArgs> handler) { HookModel(); DataReceived += handler; Register(FuelInputs.Instance); }
        public void AddResponseReceived(EventHandler<DataEventArgs> handler) { HookModel(); DataReceived += handler; }
        public void AddValueChangedHandler(EventHandler<DataEventArgs> handler) { HookModel(); DataReceived += handler; }
        public void RemoveValueChangedHandler(EventHandler<DataEventArgs> handler) { DataReceived -= handler; }
        public void AddDataReceived(EventHandler<DataEventArgs> handler) { HookModel(); DataReceived += handler; }
        public void RemoveDataReceived(EventHandler<DataEventArgs> handler) { DataReceived -= handler; }
        public void AddDataReceivedHandler(EventHandler<DataEventArgs> handler) { HookModel(); DataReceived += handler; }
        public void AddTickHandler(EventHandler<TimerEventArgs> handler) { HookModel(); TimerTick += handler; }
        public void AddTimerTick(EventHandler<TimerEventArgs> handler) { HookModel(); TimerTick += handler; }
        public void RemoveTimerTick(EventHandler<TimerEventArgs> handler) { TimerTick -= handler; }
        public void AddStateChangedHandler(EventHandler<StateEventArgs> handler) { StateChanged += handler; }
        public void AddMonitoredPidsChangedHandler(EventHandler handler) { MonitoredPidsChanged += handler; }
        public void RemoveMonitoredPidsChangedHandler(EventHandler handler) { MonitoredPidsChanged -= handler; }

        /// <summary>
        /// The handler hears when polling is paused or resumed.
        /// </summary>
        public void AddPauseChangedHandler(EventHandler handler)
        {
            PauseChanged += handler;
        }

        /// <summary>
        /// True while polling is paused (the terminal has the adapter to itself).
        /// </summary>
        public bool IsPaused()
        {
            return this.paused;
        }

        /// <summary>
        /// Resumes polling.
        /// </summary>
        public void Resume()
        {
            SetPaused(false);
        }

        /// <summary>
        /// Pauses polling.
        /// </summary>
        public void Pause()
        {
            SetPaused(true);
        }

        /// <summary>
        /// A host whose PIDs are requested while it stays registered.
        /// </summary>
        public void Register(IPlotHost host)
        {
            HookModel();
            lock (this.hostSync)
            {
                if (!this.hosts.Contains(host))
                    this.hosts.Add(host);
            }
            UpdateSubscriptions();
        }

        public void Unregister(IPlotHost host)
        {
            lock (this.hostSync)
                this.hosts.Remove(host);
            UpdateSubscriptions();
        }

        public void RegisterHost(IPlotHost host) { Register(host); }
        public void RegisterPlotHost(IPlotHost host) { Register(host); }
        public void AddParticipant(IPlotHost host) { Register(host); }
        public void RemoveParticipant(IPlotHost host) { Unregister(host); }

        /// <summary>
        /// Reads again which PIDs the hosts ask for; the next cycle requests all of them.
        /// </summary>
        public void UpdateSubscriptions()
        {
            List<PidCodepoint> pids = new List<PidCodepoint>();
            List<IPlotHost> current;
            lock (this.hostSync)
                current = new List<IPlotHost>(this.hosts);
            foreach (IPlotHost host in current)
            {
                IEnumerable requested = host.GetRequestedPids();
                if (requested == null)
                    continue;
                foreach (object item in requested)
                {
                    PidCodepoint pid = item as PidCodepoint;
                    if (pid != null && !pids.Exists(p => p.Matches(pid)))
                        pids.Add(pid);
                    // A calculated PID is worked out from the PIDs its equation refers to.
                    CalculatedPid calculated = pid as CalculatedPid;
                    if (calculated != null)
                        foreach (PidCodepoint input in calculated.GetInputs())
                            if (!pids.Exists(p => p.Matches(input)))
                                pids.Add(input);
                }
            }
            lock (this.hostSync)
                this.monitored = pids;
            this.refreshAll = true;
            EventHandler handler = MonitoredPidsChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void Refresh() { UpdateSubscriptions(); }
        public void RefreshRequests() { UpdateSubscriptions(); }

        /// <summary>
        /// The PIDs the hosts ask for.
        /// </summary>
        public IList<PidCodepoint> GetMonitoredPids()
        {
            lock (this.hostSync)
                return this.monitored.AsReadOnly();
        }

        /// <summary>
        /// Raises the samples plug-ins read as data received.
        /// </summary>
        public void Publish(IEnumerable<IPidSample> samples)
        {
            foreach (IPidSample sample in samples)
                OnDataReceived(new DataEventArgs((PidResponse)sample));
        }

        /// <summary>
        /// Reads the update rates saved in the directory, if any were.
        /// </summary>
        public void LoadState(string directory)
        {
            string file = Path.Combine(directory, StateFileName);
            if (File.Exists(file))
                this.collections.Load(file);
        }

        public void SaveState(string directory)
        {
            this.collections.Save(Path.Combine(directory, StateFileName));
        }

        private void SetPaused(bool value)
        {
            this.paused = value;
            EventHandler handler = PauseChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Follows the core's connection: the live session starts when an ECU is connected and
        /// ends when the connection does; the playback's state changes are passed on.
        /// </summary>
        private void HookModel()
        {
            lock (this.hostSync)
            {
                if (this.hooked)
                    return;
                this.hooked = true;
            }
            this.model.AddStatusHandler(OnStatusChanged);
            this.playback.StateChanged += OnPlaybackStateChanged;
            if (this.model.IsConnected())
                StartSession();
        }

        private void OnStatusChanged(object sender, Core.StatusChangedEventArgs e)
        {
            if (e.GetStatus() == Core.ConnectionStatus.Connected)
                StartSession();
            else if (e.GetStatus() == Core.ConnectionStatus.Disconnected && this.running)
            {
                this.running = false;
                OnStateChanged(new StateEventArgs(PlaybackState.Started, PlaybackState.Stopped, null, null));
            }
        }

        private void OnPlaybackStateChanged(object sender, StateEventArgs e)
        {
            OnStateChanged(e);
        }

        private void StartSession()
        {
            lock (this.hostSync)
            {
                if (this.running)
                    return;
                // A poller of the session before ends at its next check of running.
                if (this.poller != null && this.poller != Thread.CurrentThread)
                    this.poller.Join(2000);
                this.running = true;
                this.refreshAll = true;
                this.poller = new Thread(Poll);
                this.poller.IsBackground = true;
                this.poller.Name = "PidMonitor";
                this.poller.Start();
            }
            OnStateChanged(new StateEventArgs(PlaybackState.Stopped, PlaybackState.Started, null, null));
        }

        /// <summary>
        /// One cycle per tick: the PIDs due on this tick (by their update rate, all of them after a
        /// refresh) are requested one by one, with the set pause after each.
        /// </summary>
        private void Poll()
        {
            long tick = 0;
            while (this.running)
            {
                if (this.paused || this.playback.IsPlaying || !this.model.IsConnected())
                {
                    Thread.Sleep(100);
                    continue;
                }
                tick++;
                Stopwatch watch = Stopwatch.StartNew();
                int answers = 0;
                bool all = this.refreshAll;
                this.refreshAll = false;
                try
                {
                    List<PidCodepoint> pids;
                    lock (this.hostSync)
                        pids = this.monitored;
                    // Polling unticked requests no PID; keep-alive then keeps the session open.
                    if (!this.pollingEnabled)
                    {
                        if (this.keepAliveEnabled)
                            this.model.SendKeepAlive(false);
                        Thread.Sleep(500);
                        continue;
                    }
                    foreach (PidCodepoint pid in pids)
                    {
                        if (!this.running || this.paused)
                            break;
                        uint rate = this.collections.GetUpdateRate(pid);
                        if (rate == 0 || (!all && tick % rate != 0))
                            continue;
                        PidResponse response = Read(pid);
                        if (response != null)
                        {
                            answers++;
                            OnDataReceived(new DataEventArgs(response));
                        }
                        if (dwellTime > 0)
                            Thread.Sleep(dwellTime);
                    }
                }
                catch (Exception ex)
                {
                    // A read cut short by a disconnect is no error.
                    if (this.model.IsConnected())
                        OnErrorOccurred(new ErrorEventArgs(ex));
                    Thread.Sleep(500);
                }
                EventHandler<TimerEventArgs> tickHandler = TimerTick;
                if (tickHandler != null)
                    tickHandler(this, new TimerEventArgs(GetInterval()));
                if (answers == 0)
                {
                    Thread.Sleep(100);
                    continue;
                }
                watch.Stop();
                OnCycleCompleted(new CycleEventArgs(watch.Elapsed, answers / Math.Max(watch.Elapsed.TotalSeconds, 0.001)));
            }
        }

        /// <summary>
        /// Requests one PID from the selected ECU; a standard PID (key mode and PID in hex, e.g.
        /// "010C") is decoded by the J1979 formula, a PID with no formula keeps its bytes as hex;
        /// an auxiliary PID is read by its adapter command, a user PID by its own request and
        /// formula. Null when the ECU does not answer or the key is not a mode 01 request.
        /// </summary>
        private PidResponse Read(PidCodepoint pid)
        {
            ExtendedPid auxiliary = pid as ExtendedPid;
            if (auxiliary != null)
                return auxiliary.Read(this.model);
            ManufacturedItem user = pid as ManufacturedItem;
            if (user != null)
            {
                RequestFrame frame = user.SingleFrameRequest;
                byte[] answer = this.model.RequestSelected(frame.ToHexCode(), frame.GetBytes().Length - 1);
                return answer == null ? null : new DataItem(pid, ItemCatalog.CalculateValue(user, answer));
            }
            string key = KeyOf(pid);
            int mode, number;
            if (key.Length != 4
                || !int.TryParse(key.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out mode)
                || !int.TryParse(key.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number)
                || mode != 0x01)
                return null;
            byte[] data = this.model.Request(mode, number);
            if (data == null)
                return null;
            if (number == 0x03 && data.Length > 0)
                return new FuelSystemStatusResponse(PidCatalog.Instance.FuelSystemStatus, data);
            double value;
            if (pid.IsNumeric() && ObdValueDecoder.TryDecode(number, data, out value))
                return new DataItem(pid, this.model.GetCalibration().Apply(pid, value)) { Description = ValueFormatter.Format(this.model.GetActiveProtocol()) };
            return new PidResponse(pid, BitConverter.ToString(data).Replace('-', ' '));
        }

        /// <summary>
        /// The PID's key, as it stores it.
        /// </summary>
        private static string KeyOf(PidCodepoint pid)
        {
            StringBuilder text = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            using (XmlWriter writer = XmlWriter.Create(text, settings))
                pid.WriteXml(writer, CultureInfo.InvariantCulture);
            return text.ToString().Trim();
        }

        protected virtual void OnStateChanged(StateEventArgs e)
        {
            EventHandler<StateEventArgs> handler = StateChanged;
            if (handler != null)
                handler(this, e);
        }
    

        private Logging.DatalogPlayer player;

        /// <summary>
        /// The player that plays a recorded datalog back through this monitor.
        /// </summary>
        public Logging.DatalogPlayer GetPlayer()
        {
            lock (this.hostSync)
            {
                if (this.player == null)
                    this.player = new Logging.DatalogPlayer(this);
                return this.player;
            }
        }

        /// <summary>
        /// The monitor answers whether the core is connected.
        /// </summary>
        public IPidMonitor GetPidQuery()
        {
            HookModel();
            return this;
        }

        /// <summary>
        /// The settings of the core the monitor reads from.
        /// </summary>
        public Core.EcuSelectionModel GetSettings()
        {
            return this.model;
        }

        /// <summary>
        /// The units the connected core shows values in.
        /// </summary>
        public StorageDocument GetUnitDocument()
        {
            return this.model.GetUnitDocument();
        }
    

        /// <summary>
        /// The PIDs the fuel display needs read: the fuel system status, and the vehicle speed and
        /// fuel rate that fuel economy is worked out from.
        /// </summary>
        private sealed class FuelInputs : IPlotHost
        {
            internal static readonly FuelInputs Instance = new FuelInputs();

            public IEnumerable GetRequestedPids()
            {
                PidCatalog catalog = PidCatalog.Instance;
                return new PidCodepoint[] { catalog.FuelSystemStatus, catalog.Primary, catalog.Derived };
            }
        }
    }
}
