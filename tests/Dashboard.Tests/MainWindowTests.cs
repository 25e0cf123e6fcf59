using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core;
using Options;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The main window's status bar, its Settings page (polling settings, PID update rates, About)
    /// and the preferences, through the program's own classes and the settings file they keep.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "MainWindowTests" + Guid.NewGuid().ToString("N"));
        private readonly EcuSelectionModel core = new EcuSelectionModel();
        private PreferenceStore preferences;
        private HostEvents.IPidMonitor monitor;
        private DashboardContext context;

        public MainWindowTests()
        {
            Directory.CreateDirectory(folder);
            Load();
        }

        public void Dispose()
        {
            monitor.Close();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Reads the settings file as the program does at start, with the context the pages bind to.
        /// </summary>
        private void Load()
        {
            preferences = new PreferenceStore(Path.Combine(folder, "settings.xml"), Path.Combine(folder, "recent.xml"));
            Session.MessageSink sink = new Session.MessageSink(core.DataSource, Path.Combine(folder, "messages.log"), "Title", "1.0", "1.0");
            monitor = new HostEvents.IPidMonitor(core, sink);
            context = new DashboardContext(preferences, null, core, monitor, null, folder, folder, null, null, null, null, null, null, null, sink);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in All(child))
                    yield return descendant;
            }
        }

        [Fact]
        public void StatusBarTextCellsShowTheirText()
        {
            // The error, status, rate, protocol, simulation and playback cells are made this way.
            TimedTextControl cell = new TimedTextControl(ScanDepth.Quick);
            cell.Text = "No answer";
            Label label = Assert.IsType<Label>(cell.HostedControl);
            Assert.Equal("No answer", label.Text);
        }

        [Fact]
        public void SettingsPageHostsThePollingSettingsTheRatesAndTheAboutPage()
        {
            using (MainTabs page = new MainTabs(context))
            {
                TabControl tabs = All(page).OfType<TabControl>().Single();
                Assert.Equal(new[] { WelmeBex.Resources.General.Strings.PidMonitorText, WelmeBex.Resources.General.Strings.PidSetupText, WelmeBex.Resources.General.Strings.AboutText },
                    tabs.TabPages.Cast<TabPage>().Skip(2).Select(tab => tab.Text).ToArray());

                // A dwell time chosen on the page is the pause the monitor's polling leaves and is
                // kept in the settings.
                RadioButton dwell50 = All(page).OfType<RadioButton>().Single(radio => radio.Name == "mDwellTime50MsecRadioButton");
                dwell50.Checked = true;
                Assert.Equal(50, HostEvents.IPidMonitor.__n3eafc9dedcfa321ec259758f());
                Assert.Equal(TimeSpan.FromMilliseconds(50), monitor.GetInterval());
                Assert.Equal(50, preferences.Editor.cZB);

                // The PID rates list the PIDs the program knows.
                BindingSource rates = (BindingSource)All(page).OfType<DataGridView>().Single(grid => grid.Name == "dgPids").DataSource;
                PidCodepoint speed = PidCodepoint.GetCatalog().Primary;
                page.CreateControl();
                tabs.SelectedIndex = 3;
                Assert.Contains(rates.Cast<PidRateEntry>(), entry => entry.GetPid() == speed);
            }
        }
    }
}
