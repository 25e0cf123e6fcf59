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

        /// <summary>
        /// Answers the next modal dialog by its button with the given caption, or closes any other
        /// window that opens (and counts it), so a dialog the job must not show cannot hang the run.
        /// </summary>
        private static Timer Answer(string caption, List<string> others)
        {
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
                {
                    Button button = caption == null ? null : All(form).OfType<Button>().FirstOrDefault(candidate => candidate.Text == caption);
                    if (button != null)
                    {
                        button.PerformClick();
                    }
                    else
                    {
                        others.Add(form.GetType().Name);
                        form.Close();
                    }
                }
            };
            timer.Start();
            return timer;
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
                Assert.Equal(50, HostEvents.IPidMonitor.GetDwellTime());
                Assert.Equal(TimeSpan.FromMilliseconds(50), monitor.GetInterval());
                Assert.Equal(50, preferences.Editor.DwellTime);

                // Update Time is the timing mode the status bar reads; its format shows the number.
                All(page).OfType<RadioButton>().Single(radio => radio.Name == "mTickBasedTimeRadioButton").Checked = true;
                Assert.Equal(HostEvents.UpdateMode.TimeBased, preferences.Editor.UpdateMode);
                Assert.EndsWith(" 12", string.Format(App.PayloadLoader.ResponseTimeFormat(), 12));

                // The PID rates list the PIDs the program knows.
                BindingSource rates = (BindingSource)All(page).OfType<DataGridView>().Single(grid => grid.Name == "dgPids").DataSource;
                PidCodepoint speed = PidCodepoint.GetCatalog().Primary;
                page.CreateControl();
                tabs.SelectedIndex = 3;
                Assert.Contains(rates.Cast<PidRateEntry>(), entry => entry.GetPid().Matches(speed));

                // The About page is made, its version gauge read through the number format.
                Assert.Single(tabs.TabPages[4].Controls.OfType<AboutPage>());
            }
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void TheDisclaimerAnswerIsStoredAsChosen(bool agree, int stored)
        {
            List<string> others = new List<string>();
            using (Answer(agree ? WelmeBex.Resources.General.Strings.IAgreeCaption : WelmeBex.Resources.General.Strings.IDoNotAgreeCaption, others))
            {
                Dialogs.ShowDisclaimer(null, preferences);
            }
            Assert.Empty(others);
            preferences.Save();
            Load();
            Assert.Equal(stored, preferences.Editor.DisclaimerAccepted);
        }

        [Fact]
        public void TheWindowLayoutChoiceSurvivesTheExitsSaveAndLoad()
        {
            // The licence is read as at start (none here); the language shown is the one stored.
            Api.ApiClient.IsTrial.Refresh();
            preferences.Editor.Culture = WelmeBex.Resources.Localization.CultureSettings[0].CultureInfo;
            List<string> others = new List<string>();
            using (Answer(null, others))
            using (PreferencesPanel panel = new PreferencesPanel(context))
            {
                All(panel).OfType<CheckBox>().Single(box => box.Name == "rememberWindowPosition").Checked = false;
                panel.SaveSettings();
                Application.DoEvents();
            }
            Assert.Empty(others);
            // On exit the main window marks its layout to be restored as the box chose.
            preferences.Search.StartHidden = preferences.Search.RememberLayout;
            preferences.Save();
            Load();
            using (PreferencesPanel panel = new PreferencesPanel(context))
            {
                Assert.False(All(panel).OfType<CheckBox>().Single(box => box.Name == "rememberWindowPosition").Checked);
            }
            Assert.False(preferences.Search.StartHidden);
        }

        [Fact]
        public void TheRatesGridShowsTheRatesTheMonitorReloadedForEveryPidOffered()
        {
            PidCodepoint speed = PidCodepoint.GetCatalog().Primary;
            monitor.GetCollectionsManager().SetUpdateRate(speed, 9);
            monitor.SaveState(folder);
            monitor.Close();
            Load();
            monitor.LoadState(folder);
            using (MainTabs page = new MainTabs(context))
            {
                BindingSource rates = (BindingSource)All(page).OfType<DataGridView>().Single(grid => grid.Name == "dgPids").DataSource;
                page.CreateControl();
                All(page).OfType<TabControl>().Single().SelectedIndex = 3;
                Assert.Equal(9u, rates.Cast<PidRateEntry>().Single(entry => entry.GetPid().Matches(speed)).UpdateRate);
                Assert.Contains(rates.Cast<PidRateEntry>(), entry => entry.GetPid().GetIdentifier() == "0105");
            }
        }

        [Fact]
        public void ChoosingTheUnitAlreadyShownIsNoChange()
        {
            StorageDocument document = StorageDocument.CreateBuilder().Build();
            UnitCategory category = UnitCategories.GetAll()[0];
            UnitOption[] units = category.GetOptions().ToArray();
            // Nothing stored yet: the metric base unit is shown.
            Assert.False(document.SetUnit(category.GetSettingKey(), units[0]));
            Assert.True(document.SetUnit(category.GetSettingKey(), units[1]));
            Assert.Same(units[1], document.GetUnit(category));
            Assert.False(document.SetUnit(category.GetSettingKey(), units[1]));
        }

        [Fact]
        public void ConnectOnStartupIsKept()
        {
            using (MainTabs page = new MainTabs(context))
            {
                ToolStripButton connectOnStartup = All(page).OfType<ToolStrip>().SelectMany(strip => strip.Items.OfType<ToolStripButton>())
                    .Single(button => button.Text == WelmeBex.Resources.General.Strings.ConnectOnStartupText);
                Assert.False(connectOnStartup.Checked);
                connectOnStartup.PerformClick();
            }
            preferences.Save();
            Load();
            // MainForm connects at start when this is set (and the licence is valid).
            Assert.True(preferences.Editor.AutoConnect);
        }
    }
}
