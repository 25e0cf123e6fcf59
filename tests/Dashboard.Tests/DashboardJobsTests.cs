using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using AdapterSimulator;
using Core;
using HostEvents;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The dashboards, the PID label and the PIDs the monitor polls, against the adapter simulator
    /// on 127.0.0.1 where a job reads the vehicle.
    /// </summary>
    public class DashboardJobsTests : IDisposable
    {
        private static readonly FieldInfo documents = typeof(MainForm).GetField("documentsDirectory", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DashboardJobsTests" + Guid.NewGuid().ToString("N"));
        private readonly object keptDocuments = documents.GetValue(null);
        private readonly Simulator simulator = new Simulator();
        private readonly PreferenceStore preferences;
        private readonly EcuSelectionModel core = new EcuSelectionModel();

        public DashboardJobsTests()
        {
            Directory.CreateDirectory(folder);
            // The dashboards folder lies under the documents folder, here a folder of the test's own.
            documents.SetValue(null, folder);
            preferences = new PreferenceStore(Path.Combine(folder, "settings.xml"), Path.Combine(folder, "recent.xml"));
            simulator.Start();
            preferences.General.Values.SetPort(simulator.Port);
            // Saved PIDs read back as the main window makes them readable at its start.
            DataMapping.Register(BoundValueSource.CreateDescriptor());
        }

        public void Dispose()
        {
            core.Disconnect();
            simulator.Dispose();
            documents.SetValue(null, keptDocuments);
            Directory.Delete(folder, true);
        }

        private static string SaveDashboard(string name, params IDataView[] items)
        {
            var layout = new DashboardLayout();
            foreach (var item in items)
            {
                layout.AddControl(item);
            }
            string path = Path.Combine(DashboardEditor.DataDirectory, name + "." + DashboardEditor.DefaultExtension);
            layout.SaveToFile(path);
            return path;
        }

        [Fact]
        public void SavedDashboardsAreListedAndNextAndPreviousSwitchBetweenThem()
        {
            // With none saved the built-in default is the only one.
            Assert.Equal(new[] { DashboardPageControl.DatabasePath }, DashboardEditor.LoadDashboards().Select(file => file.FullName));

            string first = SaveDashboard("first");
            string second = SaveDashboard("second", new AlignedLabel());
            Assert.Equal(new[] { first, second }, DashboardEditor.LoadDashboards().Select(file => file.FullName).OrderBy(name => name));

            using (var page = new DashboardPageControl(NewContext(new IPidMonitor(core, null))))
            {
                page.MoveToDashboard(true);
                string shown = page.CurrentItem.FilePath;
                Assert.Contains(shown, new[] { first, second });
                page.MoveToDashboard(true);
                Assert.Equal(shown == first ? second : first, page.CurrentItem.FilePath);
                page.MoveToDashboard(false);
                Assert.Equal(shown, page.CurrentItem.FilePath);
            }
        }

        private DashboardContext NewContext(IPidMonitor monitor)
        {
            return new DashboardContext(preferences, null, core, monitor, null, folder, folder, null, null, null, null, null,
                new Session.UserSettings(folder, core, null, null, null, null), null, null);
        }

        [Fact]
        public void ADigitalDisplayAddedOrReboundOnTheShownDashboardIsReadAtOnce()
        {
            var monitor = new IPidMonitor(core, null);
            using (var page = new DashboardPageControl(NewContext(monitor)))
            {
                page.PageActive = true;
                IDataView display = new DigitalDisplayWidget();
                page.CurrentItem.AddControl(display);
                Assert.Contains(PidCatalog.Instance.Default, monitor.GetMonitoredPids());

                display.ValueSource = new BoundValueSource(PidCatalog.Instance.Derived);
                Assert.Equal(new[] { PidCatalog.Instance.Derived }, monitor.GetMonitoredPids());
            }
        }

        [Fact]
        public void TheSelectorOpensOnTheCurrentSavedDashboardAndGivesThePickedOne()
        {
            string first = SaveDashboard("first");
            string second = SaveDashboard("second");
            var context = NewContext(new IPidMonitor(core, null));
            context.Toolbar.Editor.Filters.FilePath = second;
            using (var form = new Forms2.DialogHost())
            {
                var selector = new DashboardSelectorControl(context);
                form.SetContent(selector);
                form.Show();
                Assert.Equal(second, selector.GetSelectedDashboard().FullName);

                var grid = selector.Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                grid.CurrentCell = grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(row => ((FileNameInfo)row.DataBoundItem).FullName == first).Cells[0];
                Assert.Equal(first, selector.GetSelectedDashboard().FullName);
            }
        }

        [Fact]
        public void APidLabelStartsOnTheDefaultPidAndReloadsItsPidRoundingAndDecimals()
        {
            var label = new PidLabel();
            Assert.Equal(PidCatalog.Instance.Default.Name, label.ValueSource.ToString());
            Assert.NotNull(label.Caption);

            label.ValueSource = new BoundValueSource(PidCatalog.Instance.Derived);
            label.TextAlignment = true;
            label.LabelTypeName = 3;
            label.Location = new Point(40, 30);
            string path = SaveDashboard("label", label);

            DashboardLayout layout = DashboardLayout.LoadFromFile(path);
            var reloaded = (PidLabel)layout.Entries.Single().Widget;
            Assert.Equal(PidCatalog.Instance.Derived.GetIdentifier(), ((BoundValueSource)reloaded.ValueSource).GetPid().GetIdentifier());
            Assert.Equal(true, reloaded.TextAlignment);
            Assert.Equal(3, reloaded.LabelTypeName);
            Assert.Equal(new Point(40, 30), reloaded.Location);

            // A dashboard never shown, so never themed, disposes its label too.
            layout.Dispose();
            Assert.True(reloaded.IsDisposed);
        }

        private class Host : IPlotHost
        {
            public PidCodepoint[] Pids;

            public IEnumerable GetRequestedPids()
            {
                return Pids;
            }
        }

        [Fact]
        public void TheMonitorPollsStandardPidsWithTheirNameAndUnitAndUserPidsByTheirOwnRequestAndFormula()
        {
            core.Connect(preferences.General.Values, preferences.General.Status, false, preferences.General.Extras, null, true, null);
            PidCodepoint coolant = core.GetSupportedPids().Single(pid => pid.GetIdentifier() == "0105");
            Assert.Equal("Engine coolant temperature", coolant.Name);
            Assert.Equal("°C", coolant.GetUnits());

            // The long-term fuel trim's byte (134) less 128, asked as the user wrote it.
            var trim = new ManufacturedItem("Trim byte", "Trim less 128", "Tests", "Maker", null, new UnitNames("n", "n"), new AxisRange(0, 255), 1, 0,
                "", "01", "07", PidEquation.Parse("A - 128"), "", new PidIdentifier(Guid.NewGuid()), UpdateFrequency.MediumFrequency);
            var values = new Dictionary<string, DataItem>();
            var monitor = new IPidMonitor(core, null);
            monitor.AddDataHandler((sender, e) => { lock (values) values[e.GetValue().GetPid().GetIdentifier()] = e.GetValue() as DataItem; });
            monitor.Register(new Host { Pids = new[] { coolant, trim } });
            for (int i = 0; i < 100 && values.Count < 2; i++)
            {
                Thread.Sleep(100);
            }

            lock (values)
            {
                Assert.Equal("°C", values["0105"].GetUnits());
                Assert.Equal(6, values[trim.GetIdentifier()].GetValue());
            }
        }

        [Fact]
        public void UntickedPollingStopsTheRequestsAndADisconnectIsNoError()
        {
            core.Connect(preferences.General.Values, preferences.General.Status, false, preferences.General.Extras, null, true, null);
            PidCodepoint coolant = core.GetSupportedPids().Single(pid => pid.GetIdentifier() == "0105");
            var values = new List<DataItem>();
            var errors = new List<Exception>();
            var monitor = new IPidMonitor(core, null);
            monitor.ErrorOccurred += (sender, e) => errors.Add(e.Exception);
            monitor.AddDataHandler((sender, e) => { lock (values) values.Add((DataItem)e.GetValue()); });
            monitor.Register(new Host { Pids = new[] { coolant } });
            Func<int> count = () => { lock (values) return values.Count; };
            for (int i = 0; i < 100 && count() == 0; i++)
                Thread.Sleep(100);
            // The status bar's protocol cell shows the protocol the value was read over.
            Assert.Equal("ISO 15765-4 (CAN 11/500)", values[0].Description);

            monitor.SetPollingEnabled(false);
            Thread.Sleep(500);
            int stopped = count();
            Thread.Sleep(1000);
            Assert.Equal(stopped, count());
            monitor.SetPollingEnabled(true);
            for (int i = 0; i < 100 && count() == stopped; i++)
                Thread.Sleep(100);
            Assert.True(count() > stopped);

            core.Disconnect();
            Thread.Sleep(1000);
            Assert.Empty(errors);
        }
    }
}
