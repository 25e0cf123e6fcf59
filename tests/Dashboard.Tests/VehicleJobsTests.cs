using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AdapterSimulator;
using Core;
using Vehicles;
using VehicleViews;
using WebServices;
using Xunit;
using Strings = WelmeBex.Resources.General.Strings;

namespace Dashboard.Tests
{
    /// <summary>
    /// The vehicle manager's scans and stored vehicles, the calibration of readings, the scan
    /// tool's power save settings, the registration records request and the licence wizard's key,
    /// against the adapter simulator and the web-services stand-in on 127.0.0.1.
    /// </summary>
    public class VehicleJobsTests : IDisposable
    {
        private const string Vin = "1M8GDM9AXKP042788";
        private readonly Simulator simulator = new Simulator();
        private readonly EcuSelectionModel core = new EcuSelectionModel();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "VehicleJobsTests" + Guid.NewGuid().ToString("N"));

        public VehicleJobsTests()
        {
            simulator.Start();
            core.Connect(new NetworkAdapterSettings(IPAddress.Loopback, simulator.Port), Core.Protocol.Auto, false, GeneralSettingsExtras.GetDefault(), null, true, null);
            VehicleStore.Initialize(folder);
        }

        public void Dispose()
        {
            core.Disconnect();
            simulator.Dispose();
            Directory.Delete(folder, true);
        }

        private sealed class ErrorBanner : IErrorBanner
        {
            public readonly List<Exception> Errors = new List<Exception>();
            public string ErrorMessage { set { } }
            public ConnectionStatus ConnectionState { set { } }
            public void DisplayError(Exception ex) { Errors.Add(ex); }
            public void ClearError() { }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in AllControls(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// Runs the scan off the UI thread, as the progress dialog does, while this thread's
        /// message loop answers the dialogs it opens: the details dialog gets the name and OK,
        /// any other dialog is noted by its caption and closed.
        /// </summary>
        private static void Scan(Action scan, Form owner, List<string> captions)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != owner && f.Visible).ToList())
                    {
                        VehicleInfoDialog details = AllControls(form).OfType<VehicleInfoDialog>().FirstOrDefault();
                        if (details != null)
                            AllControls(details).OfType<TextBox>().First().Text = "Family car";
                        else
                            captions.Add(form.Text);
                        form.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                Task task = Task.Run(scan);
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!task.IsCompleted && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(task.IsCompleted);
                task.Wait();
            }
        }

        [Fact]
        public void AScanKeepsTheDetailsGivenAfterItAndTellsWhenNoVinIsRead()
        {
            using (var owner = new Form())
            {
                IntPtr handle = owner.Handle;
                var banner = new ErrorBanner();
                var manager = new VehicleManagementForm(owner, core, null, null, null, banner, folder, null);
                var captions = new List<string>();

                // When the scan returns (and the manager's list is read again), the details given
                // in the dialog after it are stored.
                Scan(() => manager.ScanActiveVehicle(null, CancellationToken.None), owner, captions);
                Assert.Equal("Family car", VehicleStore.FindByVin(Vin).Name);
                Assert.Empty(captions);

                // The transmission ECU gives no VIN: the user is told the scan failed, nothing is stored.
                core.GetDetectionResult().SelectEcu(new EcuIdentifier(0x7E9));
                Scan(() => manager.ScanNewVehicle(null, CancellationToken.None), owner, captions);
                Assert.Equal(new[] { Strings.ScanFailedCaption }, captions);
                Assert.Single(VehicleStore.GetAll());
                Assert.Empty(banner.Errors);
            }
        }

        [Fact]
        public void TheVehicleMadeActiveLastStaysActiveAfterTheUpgradeAtStart()
        {
            VehicleStore.Save(new VehicleInformation { Vin = "ZZZ00000000000000", Name = "Other" });
            VehicleStore.Save(new VehicleInformation { Vin = Vin, Name = "Family car" });
            File.SetLastWriteTimeUtc(Path.Combine(folder, "ZZZ00000000000000.xml"), DateTime.UtcNow.AddMinutes(-5));

            VehicleDatabase.Upgrade();
            var manager = new VehicleManagementForm(null, core, null, null, null, new ErrorBanner(), folder, null);
            manager.Reload();

            Assert.Equal(Vin, manager.GetActiveVehicle().Vin);
        }

        [Fact]
        public void AMonitorReportReadFromTheVehicleIsStoredUnderIt()
        {
            VehicleStore.Save(new VehicleInformation { Vin = Vin, Name = "Family car" });
            var banner = new ErrorBanner();
            var manager = new VehicleManagementForm(null, core, null, null, null, banner, folder, null);
            var context = new DashboardContext(null, banner, core, null, null, folder, folder, null, null, null, manager, null, null, null, null);
            using (var control = new Diagnostics.Monitor.MonitorReportControl())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                control.Initialize(context);
                typeof(Diagnostics.Monitor.MonitorReportControl).GetProperty("Report", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(control, new MonitorStatusReport(Vin, null, null, null, null, null, null, null));
                // The store's message box is answered.
                timer.Tick += (sender, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) form.DialogResult = DialogResult.OK; };
                timer.Start();
                typeof(Diagnostics.Monitor.MonitorReportControl).GetMethod("Button_store_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(control, new object[] { null, EventArgs.Empty });
            }
            Assert.Empty(banner.Errors);
            Assert.Single(VehicleDataStore.ListStored(VehicleDataStore.FindByVin(Vin), FileSelection.StoredDataKind.MonitorStatusReport));
        }

        private sealed class PlotHost : HostEvents.IPlotHost
        {
            public IEnumerable GetRequestedPids() { return ObdValueDecoder.GetPids().Where(p => p.Matches(new StandardPid("010C", "", "", true))).ToList(); }
        }

        [Fact]
        public void AnEnabledCalibrationAppliesToTheReadingsOfItsPid()
        {
            var monitor = new HostEvents.IPidMonitor(core, null);
            var readings = new List<double>();
            monitor.AddDataHandler((sender, e) => { var item = e.GetResponse() as DataItem; if (item != null) lock (readings) readings.Add(item.GetValue()); });
            PidCodepoint rpm = ObdValueDecoder.GetPids().First(p => p.Matches(new StandardPid("010C", "", "", true)));
            var table = new CalibrationTable(Path.Combine(folder, "calibration.xml"));
            table.Add(rpm, 0, 1234);
            core.GetCalibration().SetTable(table);

            // Off, the engine's speed is read as it is; on, the row's scale and offset give 1234.
            monitor.Register(new PlotHost());
            Func<double> next = () =>
            {
                lock (readings) readings.Clear();
                DateTime end = DateTime.Now.AddSeconds(20);
                while (DateTime.Now < end) { lock (readings) if (readings.Count > 0) return readings[0]; Thread.Sleep(20); }
                throw new TimeoutException();
            };
            Assert.NotEqual(1234, next());
            core.GetCalibration().SetEnabled(true);
            next();
            Assert.Equal(1234, next());
            monitor.Stop();
        }

        [Fact]
        public void PowerSaveSettingsAreKeptByTheAdapterAndReadBack()
        {
            PowerSaveConfig read = core.GetFirmware().GetPowerSaveConfig();
            Assert.Equal(PowerSaveMode.Default, read.GetPowerSaveState().GetMode());
            Assert.False(read.GetScanModeSettings().IsWakeEnabled());

            var state = new PowerSaveState(true, 600, true, 0, 30000, false, 3000, false, 1000);
            state.SetMode(PowerSaveMode.Rabbit);
            core.GetFirmware().SetPowerSaveConfig(new PowerSaveConfig(new ScanModeSettings(true, true, WakeDuration.FiveMinutes, null), state));

            read = core.GetFirmware().GetPowerSaveConfig();
            Assert.Equal(PowerSaveMode.Rabbit, read.GetPowerSaveState().GetMode());
            Assert.Equal(600, read.GetPowerSaveState().GetUartSleepTimeout());
            Assert.True(read.GetScanModeSettings().IsWakeEnabled());
            Assert.Equal(WakeDuration.FiveMinutes, read.GetScanModeSettings().GetWakeDuration());
        }

        [Fact]
        public void RegistrationRecordsRequestIsSentAndItsRefusalShown()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string previousUrl = Api.ApiClient.IsValid;
            using (var server = new StandInServer(port))
            {
                server.Start();
                Api.ApiClient.IsValid = server.BaseUrl;
                try
                {
                    var refusal = Assert.Throws<Exception>(() => b.RegistrationService.GetRegistrationRecords("ann@example.com", "SN0001"));
                    Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)Assert.IsType<WebException>(refusal.InnerException).Response).StatusCode);
                    Assert.Equal("Refused by the stand-in web service.", refusal.Message);
                }
                finally
                {
                    Api.ApiClient.IsValid = previousUrl;
                }
            }
        }

        [Fact]
        public void TheWizardsKeyFieldPutsDashesAtTheirPlaces()
        {
            using (var panel = new App.Activation.LicenseKeyPanel())
            {
                TextBox key = AllControls(panel).OfType<TextBox>().First();
                key.Text = "ABCDEFGHIJ";
                Assert.Equal("AB-CDEFGH-IJ", key.Text);
                key.Text = "AB-CDEFGH-IJK";
                Assert.Equal("AB-CDEFGH-IJK", key.Text);
            }
        }
    }
}
