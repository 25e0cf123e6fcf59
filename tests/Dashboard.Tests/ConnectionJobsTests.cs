using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdapterSimulator;
using Core;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The connection's jobs as the program joins them: the adapter information, the advanced
    /// communication settings, the network address and the file dialogs, against the adapter
    /// simulator on 127.0.0.1.
    /// </summary>
    public class ConnectionJobsTests : IDisposable
    {
        private readonly Simulator simulator = new Simulator();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ConnectionJobsTests" + Guid.NewGuid().ToString("N"));
        private readonly PreferenceStore preferences;
        private readonly EcuSelectionModel core = new EcuSelectionModel();

        public ConnectionJobsTests()
        {
            Directory.CreateDirectory(folder);
            preferences = new PreferenceStore(Path.Combine(folder, "settings.xml"), Path.Combine(folder, "recent.xml"));
            simulator.Start();
            preferences.General.Values.SetPort(simulator.Port);
        }

        public void Dispose()
        {
            core.Disconnect();
            simulator.Dispose();
            Directory.Delete(folder, true);
        }

        private CommLinkSettings CommLink
        {
            get { return preferences.CurrentVehicle.CommLink; }
        }

        /// <summary>
        /// Connects as the connection manager does: the current vehicle's communication settings
        /// are handed to the core first.
        /// </summary>
        private void Connect()
        {
            core.GetSettings().SetCommLinkSettings(CommLink);
            core.Connect(preferences.General.Values, preferences.General.Status, false, preferences.General.Extras, null, true, null);
        }

        [Fact]
        public void TheAdapterInformationFillsAfterTheProtocolIsFound()
        {
            DeviceInfoPanel panel = new DeviceInfoPanel();
            panel.Initialize(new DashboardContext(preferences, null, core, null, null, null, null, null, null, null, null, null, null, null, null));

            Connect();

            // Device name, firmware, hardware (the ELM version), vendor, protocol and OBD standard.
            BindingSource rows = (BindingSource)panel.Controls.OfType<DataGridView>().Single().DataSource;
            Assert.Equal(6, rows.Count);
        }

        [Fact]
        public void UnsupportedCommandsAreNotSentAndTheOnesAnsweredWithAQuestionMarkAreListed()
        {
            CommLink.GetUserEnteredUnsupportedCommands().Add(" sti");
            Connect();

            ScanSession identity = core.ReadHardwareInfo();
            Assert.True(string.IsNullOrEmpty(identity.GetFirmwareId()));
            Assert.Equal("OBD-II Adapter Simulator r1.0", identity.GetDeviceName());
            // The serial number command is answered "?" once; listed then, it is not sent again.
            core.ReadHardwareInfo();
            Assert.Equal(new[] { "STSN" }, CommLink.GetAutomaticUnsupportedCommands());
            Assert.Equal(string.Empty, core.SendTerminalCommand("STSN", null));
        }

        [Fact]
        public void DisabledMode09AndFrozenHeadersKeepTheirRequestsOffTheBus()
        {
            CommLink.SetDisableMode09(true);
            CommLink.SetFreezeHeaders(true);
            Connect();

            Assert.Null(core.Request(0x09, 0x02));
            Assert.Equal(2, core.Request(0x01, 0x0C).Length);
            // The module's header is not set, so both ECUs still answer.
            string reply = core.SendTerminalCommand("0100", "ATSH7E1");
            Assert.Contains("7E8", reply);
            Assert.Contains("7E9", reply);
        }

        [Fact]
        public void TheNonObd2ProtocolsAreTriedWhenTheSearchFindsNothing()
        {
            simulator.IgnitionOn = false;
            CommLink.SetTryNonOBD2Protocols(true);

            Assert.Throws<n.NetworkNotSupportedException>(() => Connect());
            // The last one tried, user CAN 2, is the adapter's protocol now.
            Assert.Equal("C", core.SendTerminalCommand("ATDPN", null));
        }

        [Fact]
        public void OnlyAWholeAddressIsStoredAndAnInvalidOneIsMarked()
        {
            TcpIpSettingsControl page = new TcpIpSettingsControl();
            page.LoadSettings(new DashboardContext(preferences, null, core, null, null, null, null, null, null, null, null, null, null, null, null));
            Control input = page.Controls[0].Controls[0].Controls.OfType<WelmeBex.Controls.IPAddressControl>().Single();

            // "300" parses as 0.0.1.44, and "300.1.2.3" as nothing: neither is stored.
            foreach (string typed in new[] { "300", "300.1.2.3" })
            {
                input.Text = typed;
                Assert.Equal("127.0.0.1", preferences.General.Values.GetAddress().ToString());
                Assert.Equal(System.Drawing.Color.MistyRose, input.BackColor);
            }
            input.Text = "10.0.0.7";
            Assert.Equal("10.0.0.7", preferences.General.Values.GetAddress().ToString());
            Assert.NotEqual(System.Drawing.Color.MistyRose, input.BackColor);
        }

        [Fact]
        public void TheNetworkPageShowsTheAdapterAddressStoredSinceItWasLastShown()
        {
            preferences.General.Level = PowerCycleState.STN_WiFi;
            using (ConnectionView view = new ConnectionView())
            {
                view.BindContext(new DashboardContext(preferences, null, core, new HostEvents.IPidMonitor(core, null), null, null, null, null, null, null, null, null, null, null, null));

                // As Auto-Detect does: the adapter found is stored, and its page shown again.
                preferences.General.Values = new NetworkAdapterSettings(System.Net.IPAddress.Parse("127.0.0.2"), 35123);
                ComboBox type = Find<ComboBox>(view).Single(box => box.Name == App.PayloadLoader.ReadText6852Len48());
                // The USB adapter's page, then the network adapter's again (the last type).
                type.SelectedIndex = 1;
                type.SelectedIndex = type.Items.Count - 1;

                TcpIpSettingsControl page = Find<TcpIpSettingsControl>(view).Single();
                Assert.Equal(new[] { "127.0.0.2", "35123" }, Find<TextBox>(page).Select(box => box.Text).ToArray());
            }
        }

        [Fact]
        public void TheTerminalTakesAnotherCommandAfterOneFailed()
        {
            // The licence is read as at start (none here).
            Api.ApiClient.IsTrial.Refresh();
            Connect();
            using (TerminalView terminal = new TerminalView())
            {
                terminal.Attach(new DashboardContext(preferences, new ErrorBanner(), core, new HostEvents.IPidMonitor(core, null), null, null, null, null, null, null, null, null, null, null, null));
                ToolStripItem send = Find<ToolStrip>(terminal).SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == App.PayloadLoader.ReadText64900Len46());

                // The adapter drops while the link stays open, so the command sent throws.
                simulator.Stop();
                send.PerformClick();

                DateTime end = DateTime.Now.AddSeconds(5);
                while (!send.Enabled && DateTime.Now < end)
                    System.Threading.Thread.Sleep(50);
                Assert.True(send.Enabled);
            }
        }

        [Fact]
        public void EveryFileDialogFilterIsInFilterForm()
        {
            // A file dialog refuses a filter that is not "name|pattern" pairs.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                foreach (string filter in new[] {
                    App.PayloadLoader.ReadText33936Len48(), App.PayloadLoader.GraphSettingsFileFilter(), App.PayloadLoader.GetGraphFileFilter(),
                    App.PayloadLoader.LicenseFileFilter(), App.PayloadLoader.eef(), App.PayloadLoader.ReadLogFileFilter(), App.PayloadLoader.dhm(),
                    App.PayloadLoader.dih(), App.PayloadLoader.dga(), App.PayloadLoader.dha(), App.PayloadLoader.CalibrationFileFilterFormat(),
                    App.PayloadLoader.ConfigurationFileFilter(), App.PayloadLoader.ReadText68418Len100(), App.PayloadLoader.ExportFilterFormat(),
                    App.PayloadLoader.elx(), App.PayloadLoader.eln(), App.PayloadLoader.dwm(), DashboardEditor.Filter })
                {
                    dialog.Filter = filter;
                }
            }
        }

        private sealed class ErrorBanner : IErrorBanner
        {
            public string ErrorMessage { set { } }
            public ConnectionStatus ConnectionState { set { } }
            public void DisplayError(Exception ex) { }
            public void ClearError() { }
        }

        private static IEnumerable<T> Find<T>(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => child is T ? new[] { (T)(object)child } : Find<T>(child));
        }
    }
}
