using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Core
{
    /// <summary>
    /// The connection and settings parts of the OBD core that the views reach it by: the state of
    /// the connection to an ECU and its changes, the adapter and interface, the warnings before
    /// requests that may affect the vehicle, and the units values are shown in.
    /// </summary>
    public partial class EcuSelectionModel
    {
        private readonly object handlerSync = new object();
        private EventHandler<DataChangedEventArgs> connectionHandlers;
        private EventHandler<AdapterStateEventArgs> adapterHandlers;
        private EventHandler<OptionsChangedEventArgs> optionsHandlers;
        private EventHandler<PreferencesChangedEventArgs> preferencesHandlers;
        private EventHandler<IsMetricChangedEventArgs> metricHandlers;
        private EventHandler<UnitSystemChangedEventArgs> unitSystemHandlers;
        private EventHandler<HostEvents.SettingsChangedEventArgs> settingsHandlers;
        private StorageDocument unitDocument = StorageDocument.CreateMetricDefaults();
        private volatile int connectionId;
        private bool wasConnected;

        /// <summary>
        /// The core watches its own state, so each new connection to an ECU is counted and heard.
        /// </summary>
        public EcuSelectionModel()
        {
            AddStatusHandler(OnOwnStatusChanged);
        }

        /// <summary>
        /// The connection part under the name the views read it by.
        /// </summary>
        public EcuSelectionModel Connection
        {
            get { return this; }
        }

        public EcuStatus Status
        {
            get { return new EcuStatus(this); }
        }

        /// <summary>
        /// The unit options, whose document says the unit each kind of value is shown in.
        /// </summary>
        public EcuSelectionModel Options
        {
            get { return this; }
        }

        /// <summary>
        /// Raised when an ECU becomes connected or the connection to it ends.
        /// </summary>
        public event EventHandler<DataChangedEventArgs> ConnectionChanged
        {
            add { AddConnectionChangedHandler(value); }
            remove { RemoveConnectionChangedHandler(value); }
        }

        /// <summary>
        /// The connection's change under the name the freeze frame view hears it by.
        /// </summary>
        public event EventHandler<DataChangedEventArgs> NewMessage
        {
            add { AddConnectionChangedHandler(value); }
            remove { RemoveConnectionChangedHandler(value); }
        }

        /// <summary>
        /// Raised when the unit options change.
        /// </summary>
        public event EventHandler<OptionsChangedEventArgs> PropertyChanged
        {
            add { lock (handlerSync) { optionsHandlers += value; } }
            remove { lock (handlerSync) { optionsHandlers -= value; } }
        }

        public event EventHandler<PreferencesChangedEventArgs> PreferencesChanged
        {
            add { lock (handlerSync) { preferencesHandlers += value; } }
            remove { lock (handlerSync) { preferencesHandlers -= value; } }
        }

        public event EventHandler<IsMetricChangedEventArgs> IsMetricChanged
        {
            add { lock (handlerSync) { metricHandlers += value; } }
            remove { lock (handlerSync) { metricHandlers -= value; } }
        }

        public EcuSelectionModel GetAdapter()
        {
            return this;
        }

        public EcuSelectionModel GetInterface()
        {
            return this;
        }

        public EcuSelectionModel GetMonitor()
        {
            return this;
        }

        public EcuSelectionModel GetDataStore()
        {
            return this;
        }

        public EcuSelectionModel GetUnits()
        {
            return this;
        }

        public EcuSelectionModel GetUnitSettings()
        {
            return this;
        }

        public EcuSelectionModel GetDisplaySettings()
        {
            return this;
        }

        public EcuSelectionModel GetPreferences()
        {
            return this;
        }

        public EcuSelectionModel GetUnitRepository()
        {
            return this;
        }

        /// <summary>
        /// True while an ECU is connected, so requests can be sent to it.
        /// </summary>
        public bool IsOpen()
        {
            return IsConnected();
        }

        public bool IsConnectionValid()
        {
            return IsConnected();
        }

        public bool EcuIsOnline
        {
            get { return IsConnected(); }
        }

        /// <summary>
        /// Counts the connections to an ECU: data read under one number is outdated once the
        /// number has changed.
        /// </summary>
        public int GetConnectionId()
        {
            return connectionId;
        }

        /// <summary>
        /// The connection's number under the name the on-board test view reads it by.
        /// </summary>
        public int GetMode()
        {
            return GetConnectionId();
        }

        /// <summary>
        /// The malfunction indicator lamp as the ECU reports it now (mode 01 PID 01, bit 7 of its
        /// first byte): 1 on, 0 off, -1 when no ECU answered.
        /// </summary>
        public int LastMil
        {
            get
            {
                if (!IsConnected())
                {
                    return -1;
                }
                byte[] data = Request(0x01, 0x01);
                return data != null && data.Length > 0 ? data[0] >> 7 : -1;
            }
        }

        public void AddConnectionChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            lock (handlerSync)
            {
                connectionHandlers += handler;
            }
        }

        public void RemoveConnectionChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            lock (handlerSync)
            {
                connectionHandlers -= handler;
            }
        }

        public void AddStateChanged(EventHandler<DataChangedEventArgs> handler)
        {
            AddConnectionChangedHandler(handler);
        }

        public void RemoveStateChanged(EventHandler<DataChangedEventArgs> handler)
        {
            RemoveConnectionChangedHandler(handler);
        }

        public void AddStateChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            AddConnectionChangedHandler(handler);
        }

        public void AddDataChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            AddConnectionChangedHandler(handler);
        }

        public void RemoveDataChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            RemoveConnectionChangedHandler(handler);
        }

        public void AddChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            AddConnectionChangedHandler(handler);
        }

        /// <summary>
        /// The handler hears each change of the adapter's state.
        /// </summary>
        public void AddStateChangedHandler(EventHandler<AdapterStateEventArgs> handler)
        {
            lock (handlerSync)
            {
                adapterHandlers += handler;
            }
        }

        public void RemoveStateChangedHandler(EventHandler<AdapterStateEventArgs> handler)
        {
            lock (handlerSync)
            {
                adapterHandlers -= handler;
            }
        }

        /// <summary>
        /// The protocol the adapter speaks to the vehicle; Auto until one is detected.
        /// </summary>
        public Protocol GetProtocol()
        {
            return GetActiveProtocol();
        }

        /// <summary>
        /// The connection method the settings chose, while the link to the adapter is open;
        /// Unavailable without one.
        /// </summary>
        public PowerCycleState GetPowerCycleState()
        {
            return IsLinkOpen() ? connectionMethod : PowerCycleState.Unavailable;
        }

        /// <summary>
        /// The unit chosen for each kind of value.
        /// </summary>
        public StorageDocument Document
        {
            get { return unitDocument; }
        }

        public StorageDocument GetUnitDocument()
        {
            return unitDocument;
        }

        /// <summary>
        /// Metric while most kinds of value are shown in their metric base unit, else imperial.
        /// </summary>
        public Dashboard.Unit GetUnitSystem()
        {
            StorageDocument document = unitDocument;
            int metric = 0;
            int other = 0;
            foreach (UnitCategory category in UnitCategories.GetAll())
            {
                if (document.GetUnit(category) == category.GetOptions().First())
                {
                    metric++;
                }
                else
                {
                    other++;
                }
            }
            return other > metric ? Dashboard.Unit.Imperial : Dashboard.Unit.Metric;
        }

        public Dashboard.Unit GetUnitsType()
        {
            return GetUnitSystem();
        }

        public bool IsMetric()
        {
            return GetUnitSystem() == Dashboard.Unit.Metric;
        }

        /// <summary>
        /// Puts the edited unit choices in force and tells every listener of the units.
        /// </summary>
        public void Save(StorageDocument document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            bool wasMetric = IsMetric();
            unitDocument = document;
            EventHandler<OptionsChangedEventArgs> options;
            EventHandler<PreferencesChangedEventArgs> preferences;
            EventHandler<IsMetricChangedEventArgs> metric;
            EventHandler<UnitSystemChangedEventArgs> unitSystem;
            EventHandler<HostEvents.SettingsChangedEventArgs> settings;
            EventHandler<VehicleInformationChangedEventArgs> vehicleInformation;
            lock (handlerSync)
            {
                vehicleInformation = vehicleInformationHandlers;
                options = optionsHandlers;
                preferences = preferencesHandlers;
                metric = metricHandlers;
                unitSystem = unitSystemHandlers;
                settings = settingsHandlers;
            }
            if (options != null)
            {
                options(this, new OptionsChangedEventArgs(document));
            }
            if (preferences != null)
            {
                preferences(this, new PreferencesChangedEventArgs());
            }
            if (metric != null && wasMetric != IsMetric())
            {
                metric(this, new IsMetricChangedEventArgs());
            }
            if (unitSystem != null)
            {
                unitSystem(this, new UnitSystemChangedEventArgs(GetUnitSystem()));
            }
            if (settings != null)
            {
                settings(this, new HostEvents.SettingsChangedEventArgs());
            }
            if (vehicleInformation != null)
            {
                vehicleInformation(this, new VehicleInformationChangedEventArgs(document));
            }
        }

        public void AddUnitSystemChanged(EventHandler<UnitSystemChangedEventArgs> handler)
        {
            lock (handlerSync)
            {
                unitSystemHandlers += handler;
            }
        }

        public void RemoveUnitSystemChanged(EventHandler<UnitSystemChangedEventArgs> handler)
        {
            lock (handlerSync)
            {
                unitSystemHandlers -= handler;
            }
        }

        public void AddSettingsChangedHandler(EventHandler<HostEvents.SettingsChangedEventArgs> handler)
        {
            lock (handlerSync)
            {
                settingsHandlers += handler;
            }
        }

        public void RemoveSettingsChangedHandler(EventHandler<HostEvents.SettingsChangedEventArgs> handler)
        {
            lock (handlerSync)
            {
                settingsHandlers -= handler;
            }
        }

        /// <summary>
        /// Counts each new connection to an ECU and tells the listeners when one starts or ends;
        /// every change of state is the adapter's too.
        /// </summary>
        private void OnOwnStatusChanged(object sender, StatusChangedEventArgs e)
        {
            bool connected = e.GetStatus() == ConnectionStatus.Connected;
            EventHandler<DataChangedEventArgs> connection = null;
            EventHandler<AdapterStateEventArgs> adapter;
            lock (handlerSync)
            {
                if (connected != wasConnected)
                {
                    wasConnected = connected;
                    if (connected)
                    {
                        connectionId++;
                        if (fastPolling)
                        {
                            SendTiming();
                        }
                    }
                    connection = connectionHandlers;
                }
                adapter = adapterHandlers;
            }
            if (connection != null)
            {
                connection(this, new DataChangedEventArgs(connected));
            }
            if (adapter != null)
            {
                adapter(this, new AdapterStateEventArgs());
            }
        }
    

        private EventHandler<VehicleInformationChangedEventArgs> vehicleInformationHandlers;
        private readonly FeatureSwitch simulator = new FeatureSwitch();
        private readonly FeatureSwitch sharing = new FeatureSwitch();
        private readonly HashSet<Feature> enabledFeatures = new HashSet<Feature>();
        private object token;
        private volatile bool fastPolling;
        private volatile bool attemptUnsupportedPids;

        /// <summary>
        /// Hands the core the token the program's guard issued; the core keeps it for as long as
        /// it runs. No token, no core.
        /// </summary>
        public void Initialize(object token)
        {
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            this.token = token;
        }

        /// <summary>
        /// The simulator, which stands in for a vehicle; off unless switched on.
        /// </summary>
        public FeatureSwitch Simulator
        {
            get { return simulator; }
        }

        /// <summary>
        /// The sharing of data, switched as the user's options say.
        /// </summary>
        public FeatureSwitch Sharing
        {
            get { return sharing; }
        }

        /// <summary>
        /// Turns on a feature of the program, as the licence allows.
        /// </summary>
        public void EnableFeature(Feature feature)
        {
            lock (handlerSync)
            {
                enabledFeatures.Add(feature);
            }
        }

        public void DisableFeature(Feature feature)
        {
            lock (handlerSync)
            {
                enabledFeatures.Remove(feature);
            }
        }

        /// <summary>
        /// The communication with the vehicle under the name the monitor report reads it by.
        /// </summary>
        public EcuSelectionModel VehicleCommunicationManager
        {
            get { return this; }
        }

        /// <summary>
        /// True while an ECU is connected.
        /// </summary>
        public bool Connected
        {
            get { return IsConnected(); }
        }

        /// <summary>
        /// The number of connections to an ECU so far; a report read under another number is
        /// outdated.
        /// </summary>
        public int ConnectionCount
        {
            get { return GetConnectionId(); }
        }

        /// <summary>
        /// Raised when an ECU becomes connected or the connection to it ends.
        /// </summary>
        public event EventHandler<DataChangedEventArgs> CommunicationLinkChangingStateEvent
        {
            add { AddConnectionChangedHandler(value); }
            remove { RemoveConnectionChangedHandler(value); }
        }

        /// <summary>
        /// The warning's check under the name the monitor report asks by.
        /// </summary>
        public bool NonEssentialFunctionBusy()
        {
            return RequiresWarning();
        }

        /// <summary>
        /// True when the vehicle talks with 4-byte (29-bit CAN) identifiers.
        /// </summary>
        public bool Supports4ByteIdentifiers()
        {
            Protocol protocol = GetActiveProtocol();
            return protocol == Protocol.Iso15765Can29Bit500 || protocol == Protocol.Iso15765Can29Bit250 || protocol == Protocol.SaeJ1939;
        }

        /// <summary>
        /// The unit settings; their current document is the unit chosen for each kind of value.
        /// </summary>
        public EcuSelectionModel UnitSettings
        {
            get { return this; }
        }

        public StorageDocument Current
        {
            get { return unitDocument; }
        }

        public EcuSelectionModel GetUserSettings()
        {
            return this;
        }

        public StorageDocument GetStorage()
        {
            return unitDocument;
        }

        /// <summary>
        /// The handler hears the vehicle's information, with its unit choices, each time the
        /// units are saved.
        /// </summary>
        public void AddVehicleInformationChangedHandler(EventHandler<VehicleInformationChangedEventArgs> handler)
        {
            lock (handlerSync)
            {
                vehicleInformationHandlers += handler;
            }
        }

        /// <summary>
        /// Fast polling: the adapter's aggressive adaptive timing (ATAT2), which waits less for
        /// the ECUs' answers; off, the normal adaptive timing (ATAT1). It is sent at once while
        /// the link is open and again on each connection.
        /// </summary>
        public void SetFastPolling(bool enabled)
        {
            fastPolling = enabled;
            lock (sync)
            {
                if (IsLinkOpen())
                {
                    SendTiming();
                }
            }
        }

        /// <summary>
        /// Whether PIDs the selected ECU does not list as supported are still requested.
        /// </summary>
        public void SetAttemptUnsupportedPids(bool attempt)
        {
            attemptUnsupportedPids = attempt;
        }

        /// <summary>
        /// The parts that list the vehicle's PIDs, under the names the views call them by.
        /// </summary>
        public EcuSelectionModel GetVehicle()
        {
            return this;
        }

        public EcuSelectionModel GetVehicleInfo()
        {
            return this;
        }

        public EcuSelectionModel GetPidProvider()
        {
            return this;
        }

        public EcuSelectionModel GetPidService()
        {
            return this;
        }

        public EcuSelectionModel GetPidDatabase()
        {
            return this;
        }

        /// <summary>
        /// The mode 01 PIDs the selected ECU supports, without the support ranges; empty without
        /// a connection.
        /// </summary>
        public PidCodepoint[] GetSupportedPids()
        {
            EcuPidInfo pids = SelectedPids();
            List<PidCodepoint> result = new List<PidCodepoint>();
            for (int number = 1; pids != null && number < 0x100; number++)
            {
                if (pids.IsSupported(number) && number % 0x20 != 0)
                {
                    result.Add(StandardPid(number));
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// The mode 01 PIDs any ECU of the vehicle supports, without the support ranges.
        /// </summary>
        public PidCodepoint[] GetAllPids()
        {
            EcuDetectionResult result = ecus;
            List<PidCodepoint> all = new List<PidCodepoint>();
            for (int number = 1; result != null && number < 0x100; number++)
            {
                if (number % 0x20 != 0 && result.GetSupportedPids().Values.Any(pids => pids.IsSupported(number)))
                {
                    all.Add(StandardPid(number));
                }
            }
            return all.ToArray();
        }

        public PidCodepoint[] GetPids()
        {
            return GetAllPids();
        }

        /// <summary>
        /// The PID database: every PID the program knows, whether or not a connected ECU answers it.
        /// </summary>
        public PidCodepoint[] GetPidInformation()
        {
            PidCodepoint.MakeOfferedPids();
            return PidCodepoint.GetAll();
        }

        /// <summary>
        /// A support range (mode 01 PID 00, 20, 40, ...) only announces which PIDs an ECU answers;
        /// it holds no value to show or log.
        /// </summary>
        public static bool IsExcluded(PidCodepoint pid)
        {
            int number;
            return StandardNumber(pid, out number) && number % 0x20 == 0;
        }

        /// <summary>
        /// An address that is no module of its own: the broadcast request, the functional address
        /// or the tester, whichever object holds it.
        /// </summary>
        public static bool IsExcluded(ModuleId module)
        {
            return module.Address == ModuleId.Known.Broadcast.Address
                || module.Address == ModuleId.Known.Functional.Address
                || module.Address == ModuleId.Known.Tester.Address;
        }

        /// <summary>
        /// A PID without a key has nothing to be requested by.
        /// </summary>
        public static bool IsUndefined(PidCodepoint pid)
        {
            return pid == null || string.IsNullOrEmpty(pid.GetIdentifier());
        }

        /// <summary>
        /// The licence the program runs under; restricted while it is not valid.
        /// </summary>
        public EcuSelectionModel GetLicense()
        {
            return this;
        }

        public bool IsRestricted()
        {
            return !Api.ApiClient.IsTrial.CurrentLicense.IsValid;
        }

        /// <summary>
        /// The interface's J1850 safe mode, under the name the advanced settings set it by:
        /// switched off, requests on J1850 are no longer held to the safe timing.
        /// </summary>
        public void SetDisableJ1850SafeMode(bool disable)
        {
            j1850SafeModeDisabled = disable;
        }

        private volatile bool j1850SafeModeDisabled;

        /// <summary>
        /// False when the selected ECU's support ranges leave a mode 01 PID out and unsupported
        /// PIDs are not to be tried; the support ranges themselves are always asked.
        /// </summary>
        private bool IsRequestAllowed(int mode, int pid)
        {
            if (mode != 0x01 || pid % 0x20 == 0 || attemptUnsupportedPids)
            {
                return true;
            }
            EcuPidInfo pids = SelectedPids();
            return pids == null || pids.IsSupported(pid);
        }

        private void SendTiming()
        {
            Send(fastPolling ? "ATAT2" : "ATAT1", LinkTimeout);
        }

        /// <summary>
        /// The standard PID with the mode 01 number: the one made under its key so far, else a new
        /// one known by its key.
        /// </summary>
        private static PidCodepoint StandardPid(int number)
        {
            string key = "01" + number.ToString("X2", CultureInfo.InvariantCulture);
            XmlElement node = new XmlDocument().CreateElement("Pid");
            node.InnerText = key;
            return PidCodepoint.FromXml(node, CultureInfo.InvariantCulture) ?? new StandardPid(key, key, string.Empty, true);
        }

        private static bool StandardNumber(PidCodepoint pid, out int number)
        {
            number = 0;
            string key = pid != null ? pid.GetIdentifier() : null;
            return key != null && key.Length == 4 && key.StartsWith("01", StringComparison.Ordinal)
                && int.TryParse(key.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number);
        }
    }
}
