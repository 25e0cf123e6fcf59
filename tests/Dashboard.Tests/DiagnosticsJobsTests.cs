using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AdapterSimulator;
using Core;
using Vehicle.Diagnostics;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The Diagnostics and Monitor Tests pages' jobs against the adapter simulator's car, parked
    /// where the program's in-motion guard would refuse the read.
    /// </summary>
    public class DiagnosticsJobsTests : IDisposable
    {
        private readonly Simulator simulator = new Simulator { Parked = true };
        private readonly EcuSelectionModel core = new EcuSelectionModel();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DiagnosticsJobsTests" + Guid.NewGuid().ToString("N"));

        public DiagnosticsJobsTests()
        {
            Directory.CreateDirectory(folder);
            simulator.Start();
            core.Connect(new NetworkAdapterSettings(IPAddress.Loopback, simulator.Port), Core.Protocol.Auto, false, GeneralSettingsExtras.GetDefault(), null, true, null);
        }

        public void Dispose()
        {
            core.Disconnect();
            simulator.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheParkedCarStandsStillWhileTheDrivingCarMoves()
        {
            Assert.True(core.IsMonitoringMotion());
            Assert.Equal(MotionState.Stopped, core.GetMotionState());
            simulator.Parked = false;
            Assert.Equal(MotionState.Moving, core.GetMotionState());
        }

        [Fact]
        public void OnBoardTestsShowTheirUnitsAndResultsAndKeepThemWhenSaved()
        {
            TroubleCodeCollection results = core.OnBoardMonitoringService.ReadAll();
            TroubleCodeBase[] tests = results.ToArray();
            Assert.Equal(new[] { "OBDMID_ExhaustGasMonitorBank1Sensor1", "OBDMID_ExhaustGasMonitorBank1Sensor1", "OBDMID_CatalystMonitorBank1" }, tests.Select(test => test.GetGroupName()).ToArray());
            // The O2 sensor's voltage (0.122 mV a bit) and response time (ms); the catalyst's raw ratio has no unit.
            Assert.Equal(new[] { "mV", "ms", "" }, tests.Select(test => test.GetUnits()).ToArray());
            Assert.Equal(new[] { true, true, false }, tests.Select(test => test.Passed()).ToArray());
            Assert.Equal((3689 * 0.122).ToString("F4", CultureInfo.CurrentCulture), tests[0].GetValue());
            // The unit system the page converts to does not replace the test's unit.
            tests[0].ConvertUnits(ValueUnit.Metric);
            Assert.Equal("mV", tests[0].GetUnits());

            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("Results");
                results.WriteXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(text.ToString());
            TroubleCodeCollection opened = TroubleCodeCollection.FromXml(document.DocumentElement, CultureInfo.InvariantCulture);
            Assert.Equal(new[] { "mV", "ms", "" }, opened.Select(test => test.GetUnits()).ToArray());
        }

        [Fact]
        public void ADescriptionWithNoTableEntryIsItsOwnKey()
        {
            Assert.Equal("TroubleCodeType_PowerTrain", WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeType.PowerTrain));
            Assert.Equal("OBDMID_CatalystMonitorBank1", WelmeBex.Resources.ResourceUtilities.GetDescription(ObdMonitorId.CatalystMonitorBank1));
            // A key the table holds still reads its text.
            Assert.Equal("PRS", WelmeBex.Resources.ResourceUtilities.GetDescription(MeasurementUnit.Pressure));
        }

        [Fact]
        public void PidValuesAreRequestedOnceTheViewMonitors()
        {
            HostEvents.IPidMonitor monitor = new HostEvents.IPidMonitor(core, null);
            Session.UserSettings settings = new Session.UserSettings(folder, core, null, null, null, null);
            DashboardContext context = new DashboardContext(null, null, core, monitor, null, folder, folder, null, null, null, null, null, settings, null, null);
            ManualResetEvent rpm = new ManualResetEvent(false);
            monitor.AddDataReceived((sender, e) =>
            {
                if (e.GetResponse().GetPid().GetIdentifier() == "010C")
                    rpm.Set();
            });
            using (PidDataView view = new PidDataView())
            {
                view.Attach(context);
                Assert.Empty(monitor.GetMonitoredPids());

                view.IsMonitoring = true;

                Assert.Contains(monitor.GetMonitoredPids(), pid => pid.GetIdentifier() == "010C");
                Assert.True(rpm.WaitOne(10000));
                monitor.Close();
            }
        }

        [Fact]
        public void TheOperationWarningBreaksItsLinesAndNamesTheProgram()
        {
            using (Warnings.OperationWarningPanel panel = new Warnings.OperationWarningPanel())
            {
                panel.SetMessage(WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning);
                string message = panel.Controls.OfType<Label>().Single().Text;
                Assert.DoesNotContain("{NL}", message);
                Assert.DoesNotContain("{0}", message);
                Assert.Contains(Environment.NewLine + Environment.NewLine, message);
                Assert.Contains(MainForm.AppTitle, message);
                // The buttons take the width of their text.
                foreach (Button button in panel.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>())
                    Assert.True(button.Width >= button.PreferredSize.Width, button.Text);
            }
        }

        [Fact]
        public void ReadingTroubleCodesNamesTheSelectedEcu()
        {
            List<string> statuses = new List<string>();
            TroubleCodeResults results = core.DiagnosticService.ReadTroubleCodes(null, statuses.Add);
            Assert.Equal(new[] { string.Format(WelmeBex.Resources.General.Strings.ReadingTroubleCodesText, "7E8") }, statuses.ToArray());
            Assert.DoesNotContain("{0}", statuses[0]);
            Assert.Equal(new[] { "P0301", "P0420", "P0171", "P0420" }, results.GetCodes().Select(code => code.GetCode()).ToArray());
        }
    }
}
