using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AdapterSimulator;
using Core;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The connection to the adapter and the OBD core, against the adapter simulator on 127.0.0.1,
    /// reached through the network adapter setting as the program keeps it.
    /// </summary>
    public class ConnectionTests : IDisposable
    {
        private readonly Simulator simulator = new Simulator();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ConnectionTests" + Guid.NewGuid().ToString("N"));
        private readonly PreferenceStore preferences;
        private readonly EcuSelectionModel core = new EcuSelectionModel();
        private readonly List<ConnectionStatus> states = new List<ConnectionStatus>();

        public ConnectionTests()
        {
            Directory.CreateDirectory(folder);
            preferences = new PreferenceStore(Path.Combine(folder, "settings.xml"), Path.Combine(folder, "recent.xml"));
            simulator.Start();
            preferences.General.Values.SetPort(simulator.Port);
            core.AddStatusHandler((sender, e) => states.Add(e.GetStatus()));
        }

        public void Dispose()
        {
            core.Disconnect();
            simulator.Dispose();
            Directory.Delete(folder, true);
        }

        private void Connect()
        {
            core.Connect(preferences.General.Values, preferences.General.Status, false, preferences.General.Extras, null, true, null);
        }

        [Fact]
        public void ConnectingFindsTheInterfaceTheProtocolAndBothEcus()
        {
            // The network adapter setting points at this machine by default.
            Assert.Equal("127.0.0.1", preferences.General.Values.GetAddress().ToString());
            EcuSelectionEventArgs asked = null;
            core.EcuSelectionRequired += (sender, e) => asked = e;

            Connect();

            Assert.Equal(new List<ConnectionStatus> { ConnectionStatus.Connecting, ConnectionStatus.InterfaceOnly, ConnectionStatus.Connected }, states);
            Assert.True(core.GetConnection().IsConnected());
            Assert.Equal(Core.Protocol.Iso15765Can11Bit500, core.GetActiveProtocol());
            Assert.Equal("AUTO, ISO 15765-4 (CAN 11/500)", core.GetProtocolName());
            // Two ECUs answer, so the user is asked; the engine ECU is preselected.
            Assert.NotNull(asked);
            Assert.Equal(new[] { "7E8", "7E9" }, asked.Ecus.Keys.Select(ecu => ecu.ToString()).ToArray());
            Assert.Equal("7E8", asked.SelectedEcu.ToString());
            Assert.Equal(26, asked.Ecus[new EcuIdentifier(0x7E8)].GetSupportedPidCount());
            Assert.Equal(2, asked.Ecus[new EcuIdentifier(0x7E9)].GetSupportedPidCount());
        }

        [Fact]
        public void RequestsGoToTheEcuTheUserPicked()
        {
            Connect();
            EcuDetectionResult ecus = core.GetDetectionResult();

            Assert.Equal(2, core.Request(0x01, 0x0C).Length);
            // The VIN comes in three frames, joined again: the item count, then 17 characters.
            byte[] vin = core.Request(0x09, 0x02);
            Assert.Equal("1M8GDM9AXKP042788", System.Text.Encoding.ASCII.GetString(vin, 1, vin.Length - 1));

            ecus.SelectEcu(new EcuIdentifier(0x7E9));
            Assert.Null(core.Request(0x01, 0x0C));
            Assert.Single(core.Request(0x01, 0x0D));
            Assert.True(core.IsMonitoringMotion());
        }

        [Fact]
        public void TheTerminalSendsWhatIsTypedAndTheAdapterIdentifiesItself()
        {
            Connect();

            Assert.Equal("ELM327 v1.4b", core.SendTerminalCommand("ATI", null));
            // A module line first sets the header, so only that ECU answers.
            string reply = core.SendTerminalCommand("0100", "ATSH7E1");
            Assert.StartsWith("7E9 06 41 00", reply);
            Assert.DoesNotContain("7E8", reply);

            ScanSession identity = core.ReadHardwareInfo();
            Assert.True(identity.IsValid());
            Assert.Equal("STN1110 v4.2.0", identity.GetFirmwareId());
            Assert.Equal("OBD-II Adapter Simulator r1.0", identity.GetDeviceName());
            Assert.Equal("127.0.0.1:" + simulator.Port, identity.GetNetworkName());
        }

        [Fact]
        public void NothingAnsweringRaisesTheConnectionError()
        {
            // Ignition off: the adapter answers, no ECU does; the link stays open to the adapter.
            simulator.IgnitionOn = false;
            var vehicleSilent = Assert.Throws<n.NetworkNotSupportedException>(() => Connect());
            Assert.Contains("UNABLE TO CONNECT", vehicleSilent.GetDetails());
            Assert.Equal(ConnectionStatus.InterfaceOnly, core.GetState());
            Assert.Equal("ELM327 v1.4b", core.SendTerminalCommand("ATI", null));

            // Nothing listening: the link does not open at all.
            simulator.Stop();
            var adapterMissing = Assert.Throws<n.NetworkNotSupportedException>(() => Connect());
            Assert.Contains("127.0.0.1:" + simulator.Port, adapterMissing.GetDetails());
            Assert.Equal(ConnectionStatus.Disconnected, core.GetState());
            Assert.False(core.IsLinkOpen());
        }

        [Fact]
        public void CancelingStopsTheConnectAndClosesTheLink()
        {
            core.AddMessageHandler((sender, e) => core.Cancel());

            Assert.Throws<OperationCanceledException>(() => Connect());
            Assert.Equal(ConnectionStatus.Disconnected, core.GetState());
            Assert.False(core.IsLinkOpen());
        }

        [Fact]
        public void RepliesAreReadFrameByFrameForEachEcu()
        {
            // Echo and blank lines go; status lines are no answers.
            List<string> lines = EcuSelectionModel.SplitReply("0902\r\rSEARCHING...\r7E9 10 0B 49 02 01 41 42 43\r7E8 06 41 00 BE 3B B8 13\r7E9 21 44 45 46 47 48\r\r", "09 02");
            Assert.Equal("SEARCHING...", lines[0]);
            Assert.Equal(4, lines.Count);

            // Interleaved frames of two ECUs: a first frame and its consecutive frame, and a
            // single frame; the padding after the given length is dropped.
            Dictionary<EcuIdentifier, byte[]> answers = EcuSelectionModel.ParseResponses(lines);
            Assert.Equal(new byte[] { 0x49, 0x02, 0x01, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48 }, answers[new EcuIdentifier(0x7E9)]);
            Assert.Equal(new byte[] { 0x41, 0x00, 0xBE, 0x3B, 0xB8, 0x13 }, answers[new EcuIdentifier(0x7E8)]);
            Assert.Empty(EcuSelectionModel.ParseResponses(new[] { "NO DATA", "UNABLE TO CONNECT" }));

            // CAN 29-bit headers name the ECU by its whole identifier; older buses by the sender byte.
            Assert.Equal("18DAF110", EcuSelectionModel.ParseResponses(new[] { "18 DA F1 10 03 41 0D 32" }).Keys.Single().ToString());
            Assert.Equal(new byte[] { 0x41, 0x0D, 0x32 }, EcuSelectionModel.ParseResponses(new[] { "48 6B 10 41 0D 32 9A" })[new EcuIdentifier(0x10)]);

            // Only a positive answer to the same PID carries data.
            Assert.Equal(new byte[] { 0x32 }, EcuSelectionModel.StripEcho(new byte[] { 0x41, 0x0D, 0x32 }, 0x01, 0x0D));
            Assert.Null(EcuSelectionModel.StripEcho(new byte[] { 0x7F, 0x01, 0x12 }, 0x01, 0x0D));
        }

        [Fact]
        public void ProtocolNumbersAreDecoded()
        {
            Assert.Equal(Core.Protocol.Iso15765Can11Bit500, EcuSelectionModel.ParseProtocolNumber("A6"));
            Assert.Equal(Core.Protocol.Iso9141, EcuSelectionModel.ParseProtocolNumber("3"));
            Assert.Equal(Core.Protocol.Auto, EcuSelectionModel.ParseProtocolNumber("?"));
            Assert.False(EcuSelectionModel.IsSupported(Core.Protocol.Auto));
        }
    }
}
