using System;
using System.Linq;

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

        /// <summary>
        /// The polling part: the connection method in use is read through it.
        /// </summary>
        public EcuSelectionModel __n5c72d233c59d0c9905290e1b()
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
        /// The units part under the name the fuel and data map views call it by.
        /// </summary>
        public EcuSelectionModel __neb6336a44c070bf894025770()
        {
            return GetUnits();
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
        /// The handler hears when an ECU becomes connected or the connection to it ends.
        /// </summary>
        public void __n9d0d2a871992e43ac9ec3e49(EventHandler<DataChangedEventArgs> handler)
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
            return __n4d3728d5b56a1e41d6d05479() ? connectionMethod : PowerCycleState.Unavailable;
        }

        /// <summary>
        /// The connection method under the name the connection view reads it by.
        /// </summary>
        public PowerCycleState __n9c2c1716e0d41d9000b4f27d()
        {
            return GetPowerCycleState();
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
        /// The unit document under the name the fuel and data map views read it by.
        /// </summary>
        public StorageDocument __n86bea3946b11e12937757ea7()
        {
            return GetUnitDocument();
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
            lock (handlerSync)
            {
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
    }
}
