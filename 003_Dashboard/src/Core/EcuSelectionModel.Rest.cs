using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Core
{
    /// <summary>
    /// The rest of the core's parts the views reach it by: the PID test and the PID ranges, the
    /// scan tool's power save configuration, the data log and its recorders, the reset after a
    /// new connection, the PIDs offered for selection and the vehicle's identity.
    /// </summary>
    public partial class EcuSelectionModel
    {
        private readonly object restSync = new object();
        private readonly HashSet<Logging.DatalogRecorder> loggers = new HashSet<Logging.DatalogRecorder>();
        private HostEvents.IPidMonitor dataLog;
        private EventHandler resetHandlers;
        private bool resetHooked;
        private DataSnapshot snapshot;
        private int snapshotConnectionId;
        private bool autoScanEnabled;

        /// <summary>
        /// Tests a PID: its request is sent to the vehicle and each ECU's positive answer is kept,
        /// the request's echo taken off.
        /// </summary>
        public PidTestResult TestPid(PidCodepoint pid)
        {
            BrowseItem item = pid as BrowseItem;
            RequestFrame frame = item != null ? item.SingleFrameRequest : RequestFrame.FromHex(pid.GetIdentifier());
            byte[] request = frame.GetBytes();
            List<byte[]> answers = new List<byte[]>();
            lock (sync)
            {
                RequireLink();
                foreach (KeyValuePair<EcuIdentifier, byte[]> answer in ParseResponses(Send(frame.ToHexCode(), LinkTimeout)).OrderBy(entry => entry.Key))
                {
                    byte[] data = answer.Value;
                    if (data.Length < request.Length || data[0] != request[0] + 0x40)
                    {
                        continue;
                    }
                    bool echoed = true;
                    for (int i = 1; i < request.Length; i++)
                    {
                        echoed &= data[i] == request[i];
                    }
                    if (echoed)
                    {
                        answers.Add(data.Skip(request.Length).ToArray());
                    }
                }
            }
            return new PidTestResult(answers);
        }

        /// <summary>
        /// The stored range of the PID's value; null when the PID names none.
        /// </summary>
        public UnitBounds GetRange(PidCodepoint pid)
        {
            return pid.GetBounds();
        }

        /// <summary>
        /// The PID ranges, under the name the graph editor reads them by.
        /// </summary>
        public EcuSelectionModel PidRanges
        {
            get { return this; }
        }

        public UnitBounds Find(PidCodepoint pid)
        {
            return GetRange(pid);
        }

        /// <summary>
        /// The settings, with the unit system values are shown in.
        /// </summary>
        public EcuSelectionModel Settings
        {
            get { return this; }
        }

        public Dashboard.Unit UnitSystem
        {
            get { return GetUnitSystem(); }
        }

        /// <summary>
        /// The scan tool's own settings, kept in its firmware.
        /// </summary>
        public EcuSelectionModel GetFirmware()
        {
            return this;
        }

        /// <summary>
        /// Reads the STN scan tool's power save configuration (STSLCS): the UART sleep and wake
        /// and the external input's sleep and wake, and the voltage level sleep trigger with its
        /// time (five minutes or less, else twenty). The power save mode is on while a UART or
        /// external sleep trigger is; a scan tool that does not answer has neither part.
        /// </summary>
        public PowerSaveConfig GetPowerSaveConfig()
        {
            Dictionary<string, string> lines = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            lock (sync)
            {
                RequireLink();
                foreach (string line in Send("STSLCS", LinkTimeout))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                    {
                        lines[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                }
            }
            string uartSleep, uartWake, externalSleep, externalWake, levelSleep;
            ScanModeSettings sleepTrigger = null;
            if (lines.TryGetValue("VL SLEEP", out levelSleep))
            {
                sleepTrigger = new ScanModeSettings(true, IsOn(levelSleep), Numbers(levelSleep).LastOrDefault() <= 300 ? WakeDuration.FiveMinutes : WakeDuration.TwentyMinutes, null);
            }
            if (!lines.TryGetValue("UART SLEEP", out uartSleep) || !lines.TryGetValue("UART WAKE", out uartWake)
                || !lines.TryGetValue("EXT SLEEP", out externalSleep) || !lines.TryGetValue("EXT WAKE", out externalWake))
            {
                return new PowerSaveConfig(sleepTrigger, null);
            }
            uint[] wakePulse = Numbers(uartWake);
            PowerSaveState state = new PowerSaveState(
                IsOn(uartSleep), (ushort)FirstNumber(uartSleep),
                IsOn(uartWake), wakePulse.Length > 0 ? wakePulse[0] : 0, wakePulse.Length > 1 ? wakePulse[1] : 0,
                IsOn(externalSleep), FirstNumber(externalSleep),
                IsOn(externalWake), FirstNumber(externalWake));
            state.SetMode(state.GetUartSleepEnabled() || state.GetExternalSleepEnabled() ? PowerSaveMode.Rabbit : PowerSaveMode.Default);
            return new PowerSaveConfig(sleepTrigger, state);
        }

        /// <summary>
        /// Writes the power save configuration to the STN scan tool; it takes effect once the
        /// scan tool is power cycled. In the default mode the sleep triggers are switched off, so
        /// the scan tool stays awake. The voltage level trigger sleeps below 13 V for its time and
        /// wakes above it.
        /// </summary>
        public void SetPowerSaveConfig(PowerSaveConfig config)
        {
            PowerSaveState state = config.GetPowerSaveState();
            ScanModeSettings sleepTrigger = config.GetScanModeSettings();
            List<string> commands = new List<string>();
            if (sleepTrigger != null)
            {
                commands.Add(string.Format(CultureInfo.InvariantCulture, "STSLVL {0}, {0}", OnOff(sleepTrigger.IsWakeEnabled())));
                commands.Add(string.Format(CultureInfo.InvariantCulture, "STSLVLS <13.00, {0}", sleepTrigger.GetWakeDuration() == WakeDuration.FiveMinutes ? 300 : 1200));
            }
            if (state != null)
            {
                bool saving = state.GetMode() == PowerSaveMode.Rabbit;
                commands.AddRange(new string[]
                {
                    string.Format(CultureInfo.InvariantCulture, "STSLU {0}, {1}", OnOff(saving && state.GetUartSleepEnabled()), OnOff(state.GetUartWakeEnabled())),
                    string.Format(CultureInfo.InvariantCulture, "STSLUIT {0}", state.GetUartSleepTimeout()),
                    string.Format(CultureInfo.InvariantCulture, "STSLUWP {0}, {1}", state.GetPulseMinimum(), state.GetPulseMaximum()),
                    string.Format(CultureInfo.InvariantCulture, "STSLX {0}, {1}", OnOff(saving && state.GetExternalSleepEnabled()), OnOff(state.GetExternalWakeEnabled())),
                    string.Format(CultureInfo.InvariantCulture, "STSLXST {0}", state.GetMinimumActiveTime()),
                    string.Format(CultureInfo.InvariantCulture, "STSLXWT {0}", state.GetMinimumInactiveTime()),
                });
            }
            lock (sync)
            {
                RequireLink();
                foreach (string command in commands)
                {
                    List<string> reply = Send(command, LinkTimeout);
                    if (IsFailure(reply))
                    {
                        throw new InvalidOperationException(command + ": " + string.Join(" ", reply.ToArray()));
                    }
                }
            }
        }

        /// <summary>
        /// The data log: the monitor whose player plays recorded logs back through this core.
        /// </summary>
        public HostEvents.IPidMonitor GetDataLog()
        {
            return dataLog;
        }

        /// <summary>
        /// The monitor made over this core becomes its data log.
        /// </summary>
        internal void SetDataLog(HostEvents.IPidMonitor monitor)
        {
            dataLog = monitor;
        }

        /// <summary>
        /// The recorders that log this core's values, under the name the point grid asks by.
        /// </summary>
        public EcuSelectionModel GetLogger()
        {
            return this;
        }

        /// <summary>
        /// True while a recorder of this core's values is logging.
        /// </summary>
        public bool IsLogging()
        {
            lock (restSync)
            {
                return loggers.Any(logger => logger.IsLogging());
            }
        }

        internal void AddLogger(Logging.DatalogRecorder logger)
        {
            lock (restSync)
            {
                loggers.Add(logger);
            }
        }

        internal void RemoveLogger(Logging.DatalogRecorder logger)
        {
            lock (restSync)
            {
                loggers.Remove(logger);
            }
        }

        /// <summary>
        /// Whether a vehicle that becomes the active one is scanned at once (after asking); off
        /// unless switched on.
        /// </summary>
        public bool IsAutoScanEnabled()
        {
            return autoScanEnabled;
        }

        /// <summary>
        /// The VIN of the connected vehicle (mode 09); null when it gives none.
        /// </summary>
        public string VehicleIdentity
        {
            get { return VehicleInformationService.ReadVin(); }
        }

        /// <summary>
        /// The snapshot of the live data of the current connection: one for each connection.
        /// </summary>
        public DataSnapshot GetSnapshot()
        {
            lock (restSync)
            {
                if (snapshot == null || snapshotConnectionId != GetConnectionId())
                {
                    snapshot = new DataSnapshot();
                    snapshotConnectionId = GetConnectionId();
                }
                return snapshot;
            }
        }

        /// <summary>
        /// The handler hears each new connection to an ECU, after which the values collected
        /// before no longer apply.
        /// </summary>
        public void AddResetHandler(EventHandler handler)
        {
            lock (restSync)
            {
                resetHandlers += handler;
                if (!resetHooked)
                {
                    resetHooked = true;
                    AddConnectionChangedHandler(OnResetConnectionChanged);
                }
            }
        }

        public void RemoveResetHandler(EventHandler handler)
        {
            lock (restSync)
            {
                resetHandlers -= handler;
            }
        }

        /// <summary>
        /// The plot opened for playback, under the name the PID selector asks by.
        /// </summary>
        public EcuSelectionModel GetPlotInformation()
        {
            return this;
        }

        /// <summary>
        /// True while a recorded log is played back.
        /// </summary>
        public bool IsOpened()
        {
            HostEvents.IPidMonitor monitor = dataLog;
            return monitor != null && monitor.Playback.IsActive();
        }

        /// <summary>
        /// The PIDs the core knows, under the name the PID selector calls them by.
        /// </summary>
        public EcuSelectionModel GetPidCache()
        {
            return this;
        }

        /// <summary>
        /// The PIDs the log played back holds, each once; none while no log is played.
        /// </summary>
        public PidCodepoint[] GetLoggedPids()
        {
            HostEvents.IPidMonitor monitor = dataLog;
            List<PidCodepoint> pids = new List<PidCodepoint>();
            if (monitor == null || !monitor.Playback.IsActive() || string.IsNullOrEmpty(monitor.Playback.FileName))
            {
                return pids.ToArray();
            }
            foreach (PidResponse sample in Logging.DatalogPlayer.Read(monitor.Playback.FileName, new List<TimeSpan>()))
            {
                PidCodepoint pid = sample.GetPid();
                if (!pids.Any(known => known.Matches(pid)))
                {
                    pids.Add(pid);
                }
            }
            return pids.ToArray();
        }

        /// <summary>
        /// The standard PIDs the core decodes, offered whatever the vehicle supports.
        /// </summary>
        public PidCodepoint[] GetMinimumPidSet()
        {
            return ObdValueDecoder.GetPids().ToArray();
        }

        /// <summary>
        /// The vehicle's module configuration, under the name the connection manager asks by.
        /// </summary>
        public EcuSelectionModel GetMonitorConfig()
        {
            return this;
        }

        /// <summary>
        /// The modules read by default: each ECU that answered on the current connection, in
        /// address order; null without a connection.
        /// </summary>
        public List<ObdMonitor> GetDefaultMonitors()
        {
            EcuDetectionResult result = ecus;
            if (result == null)
            {
                return null;
            }
            IDictionary<EcuIdentifier, string> names = result.GetEcuNames();
            List<ObdMonitor> monitors = new List<ObdMonitor>();
            foreach (EcuIdentifier ecu in result.GetSupportedPids().Keys.OrderBy(ecu => ecu))
            {
                string name;
                monitors.Add(new ObdMonitor(names != null && names.TryGetValue(ecu, out name) && !string.IsNullOrEmpty(name) ? name : ecu.ToString(), ecu.RequestAddress, ecu.Address));
            }
            return monitors;
        }

        private void OnResetConnectionChanged(object sender, DataChangedEventArgs e)
        {
            EventHandler handlers;
            lock (restSync)
            {
                handlers = resetHandlers;
            }
            if (e.IsConnected && handlers != null)
            {
                handlers(this, EventArgs.Empty);
            }
        }

        private static bool IsOn(string text)
        {
            return text.StartsWith("ON", StringComparison.OrdinalIgnoreCase);
        }

        private static string OnOff(bool on)
        {
            return on ? "on" : "off";
        }

        private static uint[] Numbers(string text)
        {
            return Regex.Matches(text, "[0-9]+").Cast<Match>()
                .Select(match => uint.Parse(match.Value, CultureInfo.InvariantCulture)).ToArray();
        }

        private static uint FirstNumber(string text)
        {
            uint[] numbers = Numbers(text);
            return numbers.Length > 0 ? numbers[0] : 0;
        }
    }
}
