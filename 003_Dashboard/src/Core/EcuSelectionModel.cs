using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Messaging;
using Strings = WelmeBex.Resources.General.Strings;

namespace Core
{
    /// <summary>
    /// The OBD core's connection: adapter, protocol and the ECU the user works with. It speaks the
    /// adapter's text command set (ELM327 AT commands, STN ST commands) and OBD-II requests in hex
    /// over the link its connection device opens, one command at a time.
    /// </summary>
    public partial class EcuSelectionModel
    {
        private const int LinkTimeout = 5000;
        /// <summary>
        /// A protocol search on the older buses can take several seconds before the first answer.
        /// </summary>
        private const int SearchTimeout = 15000;
        private const char Prompt = '>';
        private readonly object sync = new object();
        private Stream link;
        private ConnectionDevice device;
        private ConnectionStatus state = ConnectionStatus.Disconnected;
        private Protocol activeProtocol = Protocol.Auto;
        private string protocolName;
        private ScanSession hardware;
        private VehicleData.Vehicle enhancedVehicle;
        private EcuSelectionEventArgs ecus;
        private PowerCycleState connectionMethod;
        private bool allowInMotion;
        private volatile bool cancelRequested;
        private EventHandler<MessageReceivedEventArgs> messageHandlers;
        private EventHandler<StatusChangedEventArgs> statusHandlers;
        private EventHandler<DataChangedEventArgs> linkHandlers;
        private Dashboard.CommLinkSettings commLink = new Dashboard.CommLinkSettings();

        /// <summary>
        /// The version of the OBD core.
        /// </summary>
        public static Version Version
        {
            get { return typeof(EcuSelectionModel).Assembly.GetName().Version; }
        }

        /// <summary>
        /// The source of the core's messages, as the message log reads them.
        /// </summary>
        public EcuSelectionModel DataSource
        {
            get { return this; }
        }

        /// <summary>
        /// The protocols the adapter can be set to, Auto (search) first.
        /// </summary>
        public static Protocol[] AllAvailableProtocols()
        {
            return (Protocol[])Enum.GetValues(typeof(Protocol));
        }

        /// <summary>
        /// A protocol worth remembering: one the adapter speaks, not the search.
        /// </summary>
        public static bool IsSupported(Protocol protocol)
        {
            return protocol != Protocol.Auto && Enum.IsDefined(typeof(Protocol), protocol);
        }

        /// <summary>
        /// Raised for a message of the core that the user is shown; the answers to the commands
        /// sent while connecting go to the message handlers instead.
        /// </summary>
        public event EventHandler<MessageEventArgs> MessageReceived;

        /// <summary>
        /// Raised when more than one ECU answers; the arguments hold the ECUs found, the first one
        /// preselected, and the pick made on them is where requests go.
        /// </summary>
        public event EventHandler<EcuSelectionEventArgs> EcuSelectionRequired;

        /// <summary>
        /// The core holds the controller, connection, settings and message sources in one object;
        /// these hand it to the callers that ask for each part.
        /// </summary>
        public EcuSelectionModel GetController()
        {
            return this;
        }

        public EcuSelectionModel GetConnection()
        {
            return this;
        }

        public EcuSelectionModel GetSettings()
        {
            return this;
        }

        public EcuSelectionModel GetMessageSource()
        {
            return this;
        }

        public EcuSelectionModel GetStatusSource()
        {
            return this;
        }

        public EcuSelectionModel GetConnector()
        {
            return this;
        }

        public EcuSelectionModel GetCommunicator()
        {
            return this;
        }

        public EcuSelectionModel GetSession()
        {
            return this;
        }

        /// <summary>
        /// The vehicle the connect was made for, whose own network the session reaches; null for a
        /// plain OBD-II connection.
        /// </summary>
        public VehicleData.Vehicle GetEnhancedVehicle()
        {
            return enhancedVehicle;
        }

        public EcuSelectionModel GetConnectionManager()
        {
            return this;
        }

        public EcuSelectionModel GetDataSource()
        {
            return this;
        }

        public void AddMessageHandler(EventHandler<MessageReceivedEventArgs> handler)
        {
            messageHandlers += handler;
        }

        public void AddStatusHandler(EventHandler<StatusChangedEventArgs> handler)
        {
            statusHandlers += handler;
        }

        public void RemoveMessageHandler(EventHandler<MessageReceivedEventArgs> handler)
        {
            messageHandlers -= handler;
        }

        public void RemoveStatusHandler(EventHandler<StatusChangedEventArgs> handler)
        {
            statusHandlers -= handler;
        }

        /// <summary>
        /// The handler hears when the link to the adapter opens or closes.
        /// </summary>
        public void AddLinkChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            linkHandlers += handler;
        }

        public void SetConnectionMethod(PowerCycleState method)
        {
            connectionMethod = method;
        }

        /// <summary>
        /// The current vehicle's advanced communication settings, followed by every command sent:
        /// see IsWithheld, Send and Connect.
        /// </summary>
        public void SetCommLinkSettings(Dashboard.CommLinkSettings settings)
        {
            commLink = settings;
        }

        /// <summary>
        /// Off unless set: features that need a stopped vehicle stay disabled while it moves.
        /// </summary>
        public bool AllowInMotion()
        {
            return allowInMotion;
        }

        public ConnectionStatus GetState()
        {
            return state;
        }

        /// <summary>
        /// True once an ECU answered; a link with only the adapter answering is not a connection.
        /// </summary>
        public bool IsConnected()
        {
            return state == ConnectionStatus.Connected;
        }

        /// <summary>
        /// True while the link to the adapter is open, with or without an ECU.
        /// </summary>
        public bool IsLinkOpen()
        {
            return link != null;
        }

        public Protocol GetActiveProtocol()
        {
            return activeProtocol;
        }

        /// <summary>
        /// True once the protocol the vehicle speaks is known.
        /// </summary>
        public bool IsProtocolDetected()
        {
            return activeProtocol != Protocol.Auto;
        }

        /// <summary>
        /// The protocol as the adapter describes it (ATDP).
        /// </summary>
        public string GetProtocolName()
        {
            return protocolName;
        }

        /// <summary>
        /// The ECUs found by the last connect, with the selection; null before one.
        /// </summary>
        public EcuDetectionResult GetDetectionResult()
        {
            return ecus;
        }

        /// <summary>
        /// Motion is watched while connected to an ECU that reports the vehicle speed (PID 0D).
        /// </summary>
        public bool IsMonitoringMotion()
        {
            EcuPidInfo pids = SelectedPids();
            return IsConnected() && pids != null && pids.IsSupported(0x0D);
        }

        /// <summary>
        /// Reads the vehicle speed; any speed above zero is moving.
        /// </summary>
        public MotionState GetMotionState()
        {
            byte[] data = Request(0x01, 0x0D);
            return data != null && data.Length > 0 && data[0] > 0 ? MotionState.Moving : MotionState.Stopped;
        }

        /// <summary>
        /// Asks a running connect to stop; it ends at its next step with OperationCanceledException.
        /// </summary>
        public void Cancel()
        {
            cancelRequested = true;
        }

        /// <summary>
        /// Opens the device's link, initialises the adapter, selects the protocol and detects the
        /// ECUs. Nothing opening or the adapter not answering raises NetworkNotSupportedException
        /// with the link closed; no ECU answering raises it with the link left open to the adapter
        /// (InterfaceOnly), so the terminal can still talk to it.
        /// </summary>
        public void Connect(ConnectionDevice device, Protocol protocol, bool stopScan, GeneralSettingsExtras options, VehicleData.Vehicle vehicle, bool skipUi, NetworkDefinition network)
        {
            lock (sync)
            {
                cancelRequested = false;
                Close();
                this.device = device;
                SetState(ConnectionStatus.Connecting);
                try
                {
                    link = device.Open(LinkTimeout);
                }
                catch (Exception ex)
                {
                    SetState(ConnectionStatus.Disconnected);
                    throw new n.NetworkNotSupportedException(Strings.ConnectionErrorMessage, device.GetDescription() + ": " + ex.Message, ex);
                }
                RaiseLinkChanged();
                try
                {
                    InitializeAdapter();
                }
                catch (Exception ex)
                {
                    Close();
                    SetState(ConnectionStatus.Disconnected);
                    if (ex is OperationCanceledException)
                    {
                        throw;
                    }
                    throw new n.NetworkNotSupportedException(Strings.ConnectionErrorMessage, device.GetDescription() + ": " + ex.Message, ex);
                }
                SetState(ConnectionStatus.InterfaceOnly);
                ThrowIfCanceled();
                Send("ATSP" + ((int)protocol).ToString("X", CultureInfo.InvariantCulture), LinkTimeout);
                // A network of its own is reached through its headers; only its ECU is heard then.
                if (network != null)
                {
                    Send("ATSH" + network.RequestHeader.ToString("X3", CultureInfo.InvariantCulture), LinkTimeout);
                    Send("ATCRA" + network.ResponseHeader.ToString("X3", CultureInfo.InvariantCulture), LinkTimeout);
                }
                try
                {
                    DetectEcus();
                }
                catch (n.NetworkNotSupportedException)
                {
                    // The adapter's search covers the OBD-II protocols; the others are tried in
                    // turn only when the settings ask for them.
                    if (protocol != Protocol.Auto || !commLink.GetTryNonOBD2Protocols() || !DetectOnNonObd2Protocols())
                    {
                        throw;
                    }
                }
                ReadProtocol();
                enhancedVehicle = vehicle;
                SetState(ConnectionStatus.Connected);
            }
            if (ecus.GetSupportedPids().Count > 1)
            {
                EventHandler<EcuSelectionEventArgs> handler = EcuSelectionRequired;
                if (handler != null)
                {
                    handler(this, ecus);
                }
            }
        }

        /// <summary>
        /// Ends the connection: the link is closed and the state goes back to disconnected.
        /// </summary>
        public void Refresh()
        {
            Disconnect();
        }

        public void Disconnect()
        {
            lock (sync)
            {
                Close();
                ecus = null;
                enhancedVehicle = null;
                activeProtocol = Protocol.Auto;
                protocolName = null;
                SetState(ConnectionStatus.Disconnected);
            }
        }

        /// <summary>
        /// Reads the adapter's identity: the ELM version always, the STN firmware and device
        /// names when the adapter is an STN one (a plain ELM answers "?").
        /// </summary>
        public ScanSession ReadHardwareInfo()
        {
            lock (sync)
            {
                RequireLink();
                string elm = FirstLine(Send("ATI", LinkTimeout));
                string vendor = FirstLine(Send("AT@1", LinkTimeout));
                string firmware = Answered(FirstLine(Send("STI", LinkTimeout)));
                string deviceName = Answered(FirstLine(Send("STDI", LinkTimeout)));
                string serial = Answered(FirstLine(Send("STSN", LinkTimeout)));
                hardware = new ScanSession(elm, vendor, firmware, deviceName, serial, device.GetNetworkName());
                return hardware;
            }
        }

        /// <summary>
        /// Sends what the terminal typed and returns the adapter's answer as text, one line per
        /// line received. A module given first (a header setting) is sent before the command.
        /// </summary>
        public string SendTerminalCommand(string command, string module)
        {
            lock (sync)
            {
                RequireLink();
                if (!string.IsNullOrEmpty(module))
                {
                    Send(module, LinkTimeout);
                }
                return string.Join(Environment.NewLine, Send(command, SearchTimeout).ToArray());
            }
        }

        /// <summary>
        /// Keeps the vehicle's diagnostic session open while the user decides: a mode 01 PID 00
        /// request to the selected ECU.
        /// </summary>
        public void SendKeepAlive(bool waitForAnswer)
        {
            lock (sync)
            {
                RequireLink();
                List<string> lines = Send("0100", waitForAnswer ? LinkTimeout : 500);
                if (waitForAnswer && IsFailure(lines))
                {
                    throw new IOException(string.Join(" ", lines.ToArray()));
                }
            }
        }

        /// <summary>
        /// Sends an OBD-II request to the selected ECU and returns its answer's data after the
        /// echoed mode and PID; null when that ECU did not answer.
        /// </summary>
        public byte[] Request(int mode, int pid)
        {
            if (!IsRequestAllowed(mode, pid))
            {
                return null;
            }
            return RequestSelected(mode, pid);
        }

        /// <summary>
        /// The USB adapters the FTDI driver lists, by description and serial number.
        /// </summary>
        public IList<Dashboard.Device> SupportedDevices()
        {
            FTDI ftdi = new FTDI();
            uint count = 0;
            List<Dashboard.Device> devices = new List<Dashboard.Device>();
            if (ftdi.GetNumberOfDevices(ref count) != FTDI.FT_STATUS.FT_OK || count == 0)
            {
                return devices;
            }
            FTDI.FT_DEVICE_INFO_NODE[] nodes = new FTDI.FT_DEVICE_INFO_NODE[count];
            if (ftdi.GetDeviceList(nodes) == FTDI.FT_STATUS.FT_OK)
            {
                foreach (FTDI.FT_DEVICE_INFO_NODE node in nodes)
                {
                    if (node != null && !string.IsNullOrEmpty(node.SerialNumber))
                    {
                        devices.Add(new Dashboard.Device(node.Description, 0, false, node.SerialNumber));
                    }
                }
            }
            return devices;
        }

        /// <summary>
        /// True while the FTDI driver answers, so its USB adapters can be listed.
        /// </summary>
        public bool IsFtdiDriverAvailable()
        {
            uint count = 0;
            try
            {
                return new FTDI().GetNumberOfDevices(ref count) == FTDI.FT_STATUS.FT_OK;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks for an adapter on each serial port at the rates adapters ship with, then at the
        /// network adapter's default address: the first place where a reset (ATZ) is answered with
        /// an ELM identity is returned, with that version. Progress goes to the callback, the
        /// attempts as details; the callback may end the search by throwing. Null when none answers.
        /// </summary>
        public IDeviceAdapter DetectDevice(Action<string, bool> progress)
        {
            List<ConnectionDevice> candidates = new List<ConnectionDevice>();
            foreach (SerialPortInfo port in SerialPortInfo.GetPorts())
            {
                foreach (int rate in new[] { 38400, 115200, 9600, 230400, 500000 })
                {
                    candidates.Add(new SerialAdapterSettings(port.GetName(), rate));
                }
            }
            candidates.Add(NetworkAdapterSettings.GetDefault());
            lock (sync)
            {
                foreach (ConnectionDevice candidate in candidates)
                {
                    progress(candidate.GetDescription() + Environment.NewLine, true);
                    string version = Probe(candidate);
                    if (version != null)
                    {
                        candidate.SetVersion(version);
                        progress(candidate.GetDescription() + ": " + version + Environment.NewLine, false);
                        return candidate;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The ELM identity the device's adapter answers a reset with; null when nothing opens or
        /// answers so. The link of a connection is left alone.
        /// </summary>
        private static string Probe(ConnectionDevice candidate)
        {
            try
            {
                using (Stream probe = candidate.Open(1000))
                {
                    byte[] reset = Encoding.ASCII.GetBytes("ATZ\r");
                    probe.Write(reset, 0, reset.Length);
                    StringBuilder reply = new StringBuilder();
                    byte[] buffer = new byte[256];
                    int count;
                    while (reply.ToString().IndexOf(Prompt) < 0 && (count = probe.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        reply.Append(Encoding.ASCII.GetString(buffer, 0, count));
                    }
                    foreach (string line in SplitReply(reply.ToString().TrimEnd(Prompt), "ATZ"))
                    {
                        if (line.StartsWith("ELM", StringComparison.OrdinalIgnoreCase))
                        {
                            return line;
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (System.Net.Sockets.SocketException)
            {
            }
            catch (TimeoutException)
            {
            }
            catch (ArgumentException)
            {
            }
            return null;
        }

        private void InitializeAdapter()
        {
            // ATZ answers with the identity after a reset; without it nothing here is an adapter.
            List<string> reset = Send("ATZ", LinkTimeout);
            if (reset.Count == 0)
            {
                throw new IOException(Strings.NoDataReceivedText);
            }
            RaiseMessage("ATZ", reset[reset.Count - 1]);
            ThrowIfCanceled();
            // Echo and linefeeds off keep the replies to the answer lines; spaces and headers on
            // let the answers be told apart by the ECU that sent them.
            foreach (string command in new[] { "ATE0", "ATL0", "ATS1", "ATH1", "ATCAF1" })
            {
                Send(command, LinkTimeout);
            }
            RaiseMessage("AT@1", FirstLine(Send("AT@1", LinkTimeout)));
            RaiseMessage("ATRV", FirstLine(Send("ATRV", LinkTimeout)));
        }

        /// <summary>
        /// Asks every ECU for its supported PIDs (functional request 0100); each ECU that answers
        /// is one found, and the next ranges are asked of those announcing them.
        /// </summary>
        private void DetectEcus()
        {
            ThrowIfCanceled();
            List<string> lines = Send("0100", SearchTimeout);
            foreach (string line in lines)
            {
                RaiseMessage("0100", line);
            }
            Dictionary<EcuIdentifier, byte[]> answers = ParseResponses(lines);
            EcuSelectionEventArgs found = new EcuSelectionEventArgs();
            Dictionary<EcuIdentifier, EcuPidInfo> more = new Dictionary<EcuIdentifier, EcuPidInfo>();
            foreach (KeyValuePair<EcuIdentifier, byte[]> answer in answers)
            {
                byte[] mask = StripEcho(answer.Value, 0x01, 0x00);
                if (mask == null)
                {
                    continue;
                }
                EcuPidInfo pids = new EcuPidInfo();
                if (pids.AddSupportMask(0x00, mask, 0))
                {
                    more.Add(answer.Key, pids);
                }
                found.Add(answer.Key, pids, answer.Key.ToString());
            }
            if (found.GetSupportedPids().Count == 0)
            {
                throw new n.NetworkNotSupportedException(Strings.NoDataReceivedText, string.Join(" ", lines.ToArray()));
            }
            for (int basePid = 0x20; more.Count > 0 && basePid < 0x100; basePid += 0x20)
            {
                ThrowIfCanceled();
                Dictionary<EcuIdentifier, byte[]> next = ParseResponses(Send("01" + basePid.ToString("X2", CultureInfo.InvariantCulture), LinkTimeout));
                Dictionary<EcuIdentifier, EcuPidInfo> still = new Dictionary<EcuIdentifier, EcuPidInfo>();
                foreach (KeyValuePair<EcuIdentifier, EcuPidInfo> ecu in more)
                {
                    byte[] data;
                    byte[] mask = next.TryGetValue(ecu.Key, out data) ? StripEcho(data, 0x01, basePid) : null;
                    if (mask != null && ecu.Value.AddSupportMask(basePid, mask, 0))
                    {
                        still.Add(ecu.Key, ecu.Value);
                    }
                }
                more = still;
            }
            foreach (EcuIdentifier first in found.GetSupportedPids().Keys)
            {
                found.SelectEcu(first);
                break;
            }
            ecus = found;
        }

        private bool DetectOnNonObd2Protocols()
        {
            foreach (Protocol other in new[] { Protocol.SaeJ1939, Protocol.User1Can, Protocol.User2Can })
            {
                Send("ATSP" + ((int)other).ToString("X", CultureInfo.InvariantCulture), LinkTimeout);
                try
                {
                    DetectEcus();
                    return true;
                }
                catch (n.NetworkNotSupportedException)
                {
                }
            }
            return false;
        }

        private void ReadProtocol()
        {
            activeProtocol = ParseProtocolNumber(FirstLine(Send("ATDPN", LinkTimeout)));
            protocolName = FirstLine(Send("ATDP", LinkTimeout));
            RaiseMessage("ATDP", protocolName);
        }

        private EcuPidInfo SelectedPids()
        {
            EcuDetectionResult result = ecus;
            EcuIdentifier selected = result != null ? result.SelectedEcu : null;
            EcuPidInfo pids;
            return selected != null && result.GetSupportedPids().TryGetValue(selected, out pids) ? pids : null;
        }

        /// <summary>
        /// Writes one command and reads until the prompt, returning the answer's lines without the
        /// echo, blank lines and the prompt. A withheld command is not written and has no lines;
        /// one the adapter answers "?" joins the automatic unsupported commands.
        /// </summary>
        private List<string> Send(string command, int timeout)
        {
            if (IsWithheld(command))
            {
                return new List<string>();
            }
            byte[] request = Encoding.ASCII.GetBytes(command + "\r");
            link.Write(request, 0, request.Length);
            link.Flush();
            string reply = ReadUntilPrompt(timeout);
            List<string> lines = SplitReply(reply, command);
            if (lines.Count == 1 && lines[0] == "?")
            {
                commLink.GetAutomaticUnsupportedCommands().Add(command);
            }
            return lines;
        }

        /// <summary>
        /// A command the advanced settings keep from the adapter: one listed as unsupported, by
        /// the user or automatically; a mode 09 request while mode 09 is disabled; a header change
        /// while the headers are frozen.
        /// </summary>
        private bool IsWithheld(string command)
        {
            string compact = Compact(command);
            return commLink.GetUserEnteredUnsupportedCommands().Exists(listed => Compact(listed) == compact)
                || commLink.GetAutomaticUnsupportedCommands().Exists(listed => Compact(listed) == compact)
                || (commLink.GetDisableMode09() && compact.StartsWith("09", StringComparison.Ordinal))
                || (commLink.GetFreezeHeaders() && compact.StartsWith("ATSH", StringComparison.Ordinal));
        }

        private string ReadUntilPrompt(int timeout)
        {
            StringBuilder reply = new StringBuilder();
            byte[] buffer = new byte[256];
            if (link.CanTimeout)
            {
                link.ReadTimeout = timeout;
            }
            while (true)
            {
                int count = link.Read(buffer, 0, buffer.Length);
                if (count <= 0)
                {
                    throw new IOException(Strings.NoDataReceivedText);
                }
                string text = Encoding.ASCII.GetString(buffer, 0, count);
                int end = text.IndexOf(Prompt);
                if (end >= 0)
                {
                    reply.Append(text, 0, end);
                    return reply.ToString();
                }
                reply.Append(text);
            }
        }

        /// <summary>
        /// Splits a reply into its lines: carriage returns and linefeeds both end a line, blank
        /// lines go, and a first line repeating the command (the adapter's echo) goes too.
        /// </summary>
        internal static List<string> SplitReply(string reply, string command)
        {
            List<string> lines = new List<string>();
            foreach (string part in reply.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string line = part.Trim();
                if (line.Length == 0 || line == "\0")
                {
                    continue;
                }
                if (lines.Count == 0 && command != null && Compact(line) == Compact(command))
                {
                    continue;
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// Reads the answer lines of an OBD request sent with headers on, one entry per ECU that
        /// answered, the ECU's data joined from its frames: a single frame carries its length in
        /// its first byte, a first frame (1x) the length in twelve bits, and the consecutive frames
        /// (2x) the rest in order. SEARCHING... and other status lines are skipped.
        /// </summary>
        internal static Dictionary<EcuIdentifier, byte[]> ParseResponses(IEnumerable<string> lines)
        {
            Dictionary<EcuIdentifier, List<byte>> data = new Dictionary<EcuIdentifier, List<byte>>();
            Dictionary<EcuIdentifier, int> lengths = new Dictionary<EcuIdentifier, int>();
            foreach (string line in lines)
            {
                string[] fields = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 2 || !IsHex(fields))
                {
                    continue;
                }
                EcuIdentifier ecu;
                int first;
                if (fields[0].Length == 3)
                {
                    // CAN 11-bit: the header, then the frame with its PCI byte.
                    ecu = new EcuIdentifier(int.Parse(fields[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    first = 1;
                }
                else if (fields.Length > 4 && fields[0].Length == 2 && fields[3].Length == 2 && IsCan29(fields))
                {
                    // CAN 29-bit: four header bytes (18 DA F1 xx), the sender last.
                    ecu = new EcuIdentifier(int.Parse(fields[0] + fields[1] + fields[2] + fields[3], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    first = 4;
                }
                else
                {
                    // The older protocols: priority, target, sender, data and a checksum byte.
                    if (fields.Length < 5)
                    {
                        continue;
                    }
                    ecu = new EcuIdentifier(int.Parse(fields[2], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    List<byte> plain = Get(data, ecu);
                    for (int i = 3; i < fields.Length - 1; i++)
                    {
                        plain.Add(Hex(fields[i]));
                    }
                    continue;
                }
                byte pci = Hex(fields[first]);
                List<byte> bytes = Get(data, ecu);
                int kind = pci >> 4;
                int start = first + 1;
                if (kind == 0)
                {
                    lengths[ecu] = pci & 0x0F;
                    bytes.Clear();
                }
                else if (kind == 1)
                {
                    lengths[ecu] = ((pci & 0x0F) << 8) | Hex(fields[first + 1]);
                    bytes.Clear();
                    start = first + 2;
                }
                else if (kind != 2)
                {
                    continue;
                }
                for (int i = start; i < fields.Length; i++)
                {
                    bytes.Add(Hex(fields[i]));
                }
            }
            Dictionary<EcuIdentifier, byte[]> result = new Dictionary<EcuIdentifier, byte[]>();
            foreach (KeyValuePair<EcuIdentifier, List<byte>> entry in data)
            {
                int length;
                List<byte> bytes = entry.Value;
                if (lengths.TryGetValue(entry.Key, out length) && bytes.Count > length)
                {
                    bytes = bytes.GetRange(0, length);
                }
                result[entry.Key] = bytes.ToArray();
            }
            return result;
        }

        /// <summary>
        /// The adapter's protocol number (ATDPN), "A" in front when it was found by searching.
        /// </summary>
        internal static Protocol ParseProtocolNumber(string text)
        {
            int number;
            string digits = text == null ? string.Empty : text.Trim();
            if (digits.Length == 2 && (digits[0] == 'A' || digits[0] == 'a'))
            {
                digits = digits.Substring(1);
            }
            if (digits.Length == 1 && int.TryParse(digits, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number)
                && Enum.IsDefined(typeof(Protocol), number))
            {
                return (Protocol)number;
            }
            return Protocol.Auto;
        }

        /// <summary>
        /// The data after the positive answer's mode (request mode + 40) and PID; null for any
        /// other answer, such as a negative response (7F).
        /// </summary>
        internal static byte[] StripEcho(byte[] data, int mode, int pid)
        {
            if (data == null || data.Length < 2 || data[0] != mode + 0x40 || data[1] != pid)
            {
                return null;
            }
            byte[] rest = new byte[data.Length - 2];
            Array.Copy(data, 2, rest, 0, rest.Length);
            return rest;
        }

        private static bool IsFailure(List<string> lines)
        {
            foreach (string line in lines)
            {
                string upper = line.ToUpperInvariant();
                if (upper.Contains("UNABLE TO CONNECT") || upper.Contains("NO DATA") || upper.Contains("ERROR") || upper == "?")
                {
                    return true;
                }
            }
            return lines.Count == 0;
        }

        private static bool IsCan29(string[] fields)
        {
            return fields[0] == "18" && (fields[1] == "DA" || fields[1] == "DB");
        }

        private static List<byte> Get(Dictionary<EcuIdentifier, List<byte>> data, EcuIdentifier ecu)
        {
            List<byte> bytes;
            if (!data.TryGetValue(ecu, out bytes))
            {
                bytes = new List<byte>();
                data.Add(ecu, bytes);
            }
            return bytes;
        }

        private static bool IsHex(string[] fields)
        {
            foreach (string field in fields)
            {
                foreach (char c in field)
                {
                    if (!Uri.IsHexDigit(c))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static byte Hex(string field)
        {
            return byte.Parse(field, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        private static string Compact(string text)
        {
            return text.Replace(" ", string.Empty).ToUpperInvariant();
        }

        private static string FirstLine(List<string> lines)
        {
            return lines.Count > 0 ? lines[0] : string.Empty;
        }

        /// <summary>
        /// A plain ELM answers "?" to the commands it does not know; that is no value.
        /// </summary>
        private static string Answered(string line)
        {
            return line == "?" ? null : line;
        }

        private void RequireLink()
        {
            if (link == null)
            {
                throw new InvalidOperationException(Strings.ConnectionRequiredToReadDataMessage);
            }
        }

        private void ThrowIfCanceled()
        {
            if (cancelRequested)
            {
                Close();
                SetState(ConnectionStatus.Disconnected);
                throw new OperationCanceledException(Strings.ConnectingCanceledText);
            }
        }

        private void Close()
        {
            Stream open = link;
            link = null;
            if (open != null)
            {
                try
                {
                    open.Dispose();
                }
                catch (IOException)
                {
                }
                RaiseLinkChanged();
            }
        }

        private void SetState(ConnectionStatus value)
        {
            state = value;
            EventHandler<StatusChangedEventArgs> handler = statusHandlers;
            if (handler != null)
            {
                handler(this, new StatusChangedEventArgs(value));
            }
        }

        private void RaiseLinkChanged()
        {
            EventHandler<DataChangedEventArgs> handler = linkHandlers;
            if (handler != null)
            {
                handler(this, new DataChangedEventArgs(link != null));
            }
        }

        private void RaiseMessage(string command, string answer)
        {
            EventHandler<MessageReceivedEventArgs> handlers = messageHandlers;
            if (handlers != null)
            {
                handlers(this, new MessageReceivedEventArgs(answer));
            }
        }
    }
}
