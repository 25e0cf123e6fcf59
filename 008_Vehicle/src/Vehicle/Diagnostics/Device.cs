/*
 * Builds a diagnostics device by creating its helper objects, each of which is handed this Device.
 * The device also tracks request counts and its connection options. The constructor wires the
 * poller's Elapsed event to OnPollerElapsed, which counts failed requests while any are pending.
 */
using System;
using System.IO.Ports;
using WelmeBex.Resources.General;
using System.Threading;

namespace Vehicle.Diagnostics
{
	public partial class Device
	{
		private Records.ProtocolRecord record;
		private IKeyResolver keyResolver;
		private int pendingRequests;
		private int failedRequests;
		private AdapterInfo adapterInfo;
		private bool isConnected;
		private bool isBusy;
		private OptionFlags options;
		private DataCollector dataCollector;
		private ConnectionMonitor connectionMonitor;
		private Poller poller;
		private UnitManager unitManager;
		private ParameterReader parameterReader;
		private ProtocolConnection protocolConnection;
		private LiveDataService liveDataService;
		private TroubleCodeService troubleCodeService;
		private SessionLog sessionLog;
		private bool disposed;
		private System.EventHandler connectionChanged;
		private EventHandler<MessageEventArgs> messageReceived;
		private ReadinessService readinessService;
		private FreezeFrameService freezeFrameService;
		private OxygenSensorService oxygenSensorService;
		private TestResultService testResultService;
		private VehicleInfoService vehicleInfoService;
		private EmissionService emissionService;
		private static readonly int maxAttempts = 3;
		private ByteBuffer buffer = new ByteBuffer(16);
		private ResponseBuffer responseBuffer = new ResponseBuffer();
		internal static readonly byte defaultTesterAddress = 241;
		/// <summary>
		/// Static, so the tester address is shared by every Device in the process; it starts at
		/// defaultTesterAddress.
		/// </summary>
		private static byte testerAddress = Device.defaultTesterAddress;
		/// <summary>
		/// Each Device has its own options object, and SetConnectionType writes its ConnectionType.
		/// </summary>
		private AdapterConnection.ConnectionOptions connectionOptions = new AdapterConnection.ConnectionOptions();
		public Device()
		{
			this.Collector = new DataCollector(this);
			this.Monitor = new ConnectionMonitor(this);
			this.Poller = new Poller(this);
			this.Units = new UnitManager(this);
			// The poller must already exist at this point, because the handler is attached to the
			// instance just created; creating it later would throw NullReferenceException.
			this.Poller.Elapsed += new EventHandler(this.OnPollerElapsed);
			this.Reader = new ParameterReader(this);
			this.ProtocolLink = new ProtocolConnection(this);
			this.LiveData = new LiveDataService(this);
			this.TroubleCodes = new TroubleCodeService(this);
			// The device's own options and the poller's ConnectionType are set separately, to Wifi
			// and SerialPort, so the two can differ.
			this.SetConnectionType(RequestInfo.Wifi);
			this.Poller.ConnectionType = RequestInfo.SerialPort;
			this.Poller.AutoStart = false;
		}
		private class Timing
		{
			private readonly int count;
			private readonly int delay;
			/// <summary>
			/// Delay defaults to 200 when only a count is given.
			/// </summary>
			internal Timing(int count, int delay = 200)
			{
				this.count = count;
				this.delay = delay;
			}
		}

		/// <summary>
		/// The setters on these properties are private, so only code inside Device can replace the
		/// helpers.
		/// </summary>
		public Poller Poller
		{
			get { return poller; }
			private set { poller = value; }
		}

		public DataCollector Collector
		{
			get { return dataCollector; }
			private set { dataCollector = value; }
		}

		public ConnectionMonitor Monitor
		{
			get { return connectionMonitor; }
			private set { connectionMonitor = value; }
		}

		public UnitManager Units
		{
			get { return unitManager; }
			private set { unitManager = value; }
		}

		public ParameterReader Reader
		{
			get { return parameterReader; }
			private set { parameterReader = value; }
		}

		public ProtocolConnection ProtocolLink
		{
			get { return protocolConnection; }
			private set { protocolConnection = value; }
		}

		public LiveDataService LiveData
		{
			get { return liveDataService; }
			private set { liveDataService = value; }
		}

		public TroubleCodeService TroubleCodes
		{
			get { return troubleCodeService; }
			private set { troubleCodeService = value; }
		}

		/// <summary>
		/// Raised when a request for the supported PIDs is canceled.
		/// </summary>
		internal event EventHandler supportedPIDsRequestCanceled;

		/// <summary>
		/// The kind of link the device talks over.
		/// </summary>
		internal void SetConnectionType(RequestInfo connectionType)
		{
			connectionOptions.ConnectionType = connectionType;
		}

		/// <summary>
		/// Each poll that elapses while no request is pending counts as a failed one.
		/// </summary>
		private void OnPollerElapsed(object sender, EventArgs e)
		{
			// Each elapsed tick adds one to failedRequests as long as pendingRequests is above
			// zero; nothing here resets either counter.
			if (pendingRequests > 0)
				failedRequests++;
		}
	}
}
