using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using AdapterSimulator;
using Core;
using Xunit;

namespace Dashboard.Tests
{
    /// <summary>
    /// The Logs page's jobs (recording, playback, CSV logs, the fuel trip, graphs) against the
    /// adapter simulator's car, through the program's own recorder, player and monitor.
    /// </summary>
    public class LogsTests : IDisposable
    {
        private readonly Simulator simulator = new Simulator();
        private readonly EcuSelectionModel core = new EcuSelectionModel();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "LogsTests" + Guid.NewGuid().ToString("N"));
        private readonly HostEvents.IPidMonitor monitor;
        private readonly Session.UserSettings settings;
        private readonly LogFolder logFolder = new LogFolder();

        /// <summary>
        /// Asks for the chart's series while it collects, as the charts view does.
        /// </summary>
        private sealed class ChartHost : HostEvents.IPlotHost
        {
            public Charting.GraphCollection Charts;

            public System.Collections.IEnumerable GetRequestedPids()
            {
                return ((Forms2.IGraphing)Charts).IsRunning() ? Charts.GetSeries().GetPidItems() : null;
            }
        }

        private sealed class LogFolder : Session.ILogFolderProvider
        {
            public bool CanExport { get; set; }
            public string LogFolderPath { get; set; }
        }

        public LogsTests()
        {
            Directory.CreateDirectory(folder);
            simulator.Start();
            core.Connect(new NetworkAdapterSettings(IPAddress.Loopback, simulator.Port), Core.Protocol.Auto, false, GeneralSettingsExtras.GetDefault(), null, true, null);
            monitor = new HostEvents.IPidMonitor(core, null);
            HostEvents.DataMapping.Register(HostEvents.BoundValueSource.CreateDescriptor());
            logFolder.LogFolderPath = folder;
            settings = new Session.UserSettings(folder, core, monitor, null, null, logFolder);
        }

        public void Dispose()
        {
            monitor.Close();
            core.Disconnect();
            simulator.Dispose();
            Directory.Delete(folder, true);
        }

        private string Record(int milliseconds)
        {
            settings.AddItem(new HostEvents.BoundValueSource(PidCatalog.Instance.Default));
            settings.AddItem(new HostEvents.BoundValueSource(PidCatalog.Instance.Primary));
            string file = Path.Combine(folder, "drive." + Logging.DatalogRecorder.FileExtension);
            Logging.DatalogRecorder recorder = new Logging.DatalogRecorder(core, monitor, settings);
            recorder.Start(file);
            Thread.Sleep(milliseconds);
            recorder.Stop(1000);
            return file;
        }

        [Fact]
        public void RecordingRequestsTheLoggedItemsWithNoOtherView()
        {
            string file = Record(1500);

            XmlDocument log = new XmlDocument();
            log.Load(file);
            var samples = log.DocumentElement.ChildNodes.Cast<XmlElement>().ToLookup(sample => sample.GetAttribute("Name"), sample => sample.GetAttribute("Value"));
            Assert.Equal(new[] { "Engine RPM", "Vehicle speed" }, samples.Select(pid => pid.Key).OrderBy(name => name).ToArray());
            Assert.True(samples["Engine RPM"].Distinct().Count() > 1);
            // Nothing is requested once recording stops.
            Assert.Empty(monitor.GetMonitoredPids());
        }

        [Fact]
        public void PlaybackRunsOnTheLogsOwnTimeLine()
        {
            string file = Record(1500);
            core.Disconnect();
            XmlDocument log = new XmlDocument();
            log.Load(file);
            DateTime started = DateTime.Parse(log.DocumentElement.GetAttribute("Time"), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind);
            DateTime[] recorded = log.DocumentElement.ChildNodes.Cast<XmlElement>().Select(sample => started.AddMilliseconds(long.Parse(sample.GetAttribute("Time")))).ToArray();

            List<DateTime> played = new List<DateTime>();
            // The fuel economies the monitor works out from the speed (once a fuel rate was read)
            // are left aside, and so is the live reading that was in flight at the disconnect.
            monitor.DataReceived += (sender, e) => { if (FromPlayer() && e.GetValue() is DataItem item && new[] { "Engine RPM", "Vehicle speed" }.Contains(item.GetPid().Name)) lock (played) played.Add(item.GetTimestamp()); };
            Logging.DatalogPlayer player = monitor.GetPlayer();
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            player.Play(file);
            while (player.IsPlaying() && watch.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(50);

            // Played at the pace recorded, each value stamped with the time it was recorded at.
            Assert.True(watch.Elapsed > TimeSpan.FromSeconds(1), watch.Elapsed.ToString());
            lock (played)
                Assert.Equal(recorded, played.Take(recorded.Length).ToArray());
        }

        [Fact]
        public void StopDuringPlaybackReturnsAtOnceAndPlaybackKeepsTheLogsPace()
        {
            string file = Record(1500);
            core.Disconnect();
            List<TimeSpan> times = new List<TimeSpan>();
            Logging.DatalogPlayer.Read(file, times);
            // The first value takes a second to deliver, as a busy window may.
            object window = new object();
            int delivered = 0;
            monitor.DataReceived += (sender, e) => { if (FromPlayer() && Interlocked.Increment(ref delivered) == 1) Thread.Sleep(1000); lock (window) { } };
            Logging.DatalogPlayer player = monitor.GetPlayer();
            // Fast forward is pressed once the log plays, as the window allows.
            Func<bool, TimeSpan> play = fastForward =>
            {
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                player.Play(file);
                if (fastForward)
                    player.SetFastForward(true);
                while (player.IsPlaying() && watch.Elapsed < TimeSpan.FromSeconds(10))
                    Thread.Sleep(20);
                return watch.Elapsed;
            };
            TimeSpan elapsed = play(false);
            Assert.True(elapsed < times.Last() + TimeSpan.FromSeconds(0.5), elapsed + " for " + times.Last());

            // Fast forward plays it four times as fast; the next log played from its start keeps
            // its own pace again.
            elapsed = play(true);
            Assert.True(elapsed < times.Last() - TimeSpan.FromSeconds(0.5), elapsed + " for " + times.Last());
            elapsed = play(false);
            Assert.True(elapsed >= times.Last(), elapsed + " for " + times.Last());

            // Stopped by the window while the player waits for it, Stop returns and the player ends.
            player.Play(file);
            Thread.Sleep(200);
            System.Threading.Tasks.Task stop = System.Threading.Tasks.Task.Run(() => { lock (window) { Thread.Sleep(200); player.Stop(); } });
            Assert.True(stop.Wait(3000));
            Assert.False(player.IsPlaying());
            Thread.Sleep(200);
            int count = delivered;
            Thread.Sleep(300);
            Assert.Equal(count, delivered);
        }

        /// <summary>
        /// Whether a value comes from the player rather than from the monitor's poll loop, whose
        /// request in flight at a disconnect is still raised after it.
        /// </summary>
        private static bool FromPlayer()
        {
            return Thread.CurrentThread.Name != "PidMonitor";
        }

        [Theory]
        [InlineData(Session.LogFormatSettings.TimeFormat.Seconds, @"^\d+\.\d{3},")]
        [InlineData(Session.LogFormatSettings.TimeFormat.TimeOfDay, @"^\d{2}:\d{2}:\d{2}\.\d{3},")]
        public void ACsvLogIsWrittenToTheLogFolderWhileRecording(Session.LogFormatSettings.TimeFormat format, string time)
        {
            settings.Configure(new Session.LogFormatSettings(format, Session.LogFormatSettings.NumberOfDecimals.Two));
            settings.AddItem(new HostEvents.BoundValueSource(PidCatalog.Instance.Default));
            settings.AddItem(new HostEvents.BoundValueSource(PidCatalog.Instance.Primary));
            // Recording starts: the page reads the requests again.
            logFolder.CanExport = true;
            monitor.UpdateSubscriptions();
            Thread.Sleep(1500);
            logFolder.CanExport = false;
            monitor.UpdateSubscriptions();

            string file = Directory.GetFiles(folder, "*." + LogFile.FileExtension).Single();
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(format + ",Engine RPM (rpm),Vehicle speed (km/h)", lines[0]);
            Assert.Matches(time + @"(\d+\.\d{2},|,\d+\.\d{2})$", lines[1]);
            // The earlier CSV form reads it back: both PIDs, with changing values, timed from the start.
            List<TimeSpan> times = new List<TimeSpan>();
            List<PidResponse> values = LogFile.Read(file, times);
            Assert.InRange(times.Last().TotalSeconds - times.First().TotalSeconds, 0.5, 2);
            Assert.InRange(times.First().TotalSeconds, 0, 0.5);
            Assert.Equal(new[] { "Engine RPM", "Vehicle speed" }, values.Select(value => value.GetPid().Name).Distinct().OrderBy(name => name).ToArray());
            Assert.True(values.Where(value => value.GetPid().Name == "Engine RPM").Select(value => ((DataItem)value).GetValue()).Distinct().Count() > 1);
            // Nothing more is written once recording stopped.
            Thread.Sleep(300);
            Assert.Equal(lines.Length, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void AChartCollectsTheLiveValuesOfItsSeries()
        {
            Forms2.GraphSeriesList series = new Forms2.GraphSeriesList();
            series.Add(new Forms2.GraphSeries(new HostEvents.BoundValueSource(PidCatalog.Instance.Default), System.Drawing.Color.Red));
            ChartHost host = new ChartHost { Charts = new Charting.GraphCollection(series, Dashboard.Unit.Metric) };
            Forms2.IGraphing charts = host.Charts;
            monitor.DataReceived += (sender, e) => charts.AddData(e.GetData());
            monitor.Register(host);

            charts.StartGraphing(Forms2.GraphCollectionType.Continuous, Dashboard.Unit.Metric, null, monitor.GetInterval());
            monitor.UpdateSubscriptions();
            Thread.Sleep(1500);
            charts.StopGraphing();
            monitor.UpdateSubscriptions();

            ZedGraph.PointPairList values = series[0].GetValues();
            Assert.True(values.Count > 1);
            Assert.True(values.Select(point => point.Y).Distinct().Count() > 1);
            Assert.True(values.Last().X > values.First().X);
            // Stopped, it neither asks for nor takes values.
            Assert.Empty(monitor.GetMonitoredPids());
            int count = values.Count;
            charts.AddData(new DataItem(PidCatalog.Instance.Default, 900));
            Assert.Equal(count, values.Count);
        }

        [Fact]
        public void RemovingEveryPlotWhileTheSecondPageIsShownGoesBackToTheFirst()
        {
            using (PidSelection.PlotPanel plots = new PidSelection.PlotPanel())
            {
                Action<string, object[]> call = (name, args) => typeof(PidSelection.PlotPanel).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(plots, args);
                // Two plots fill a page, so the third opens the second page, which is then shown.
                PidCodepoint[] pids = { PidCatalog.Instance.Default, PidCatalog.Instance.Primary, PidCatalog.Instance.Derived };
                foreach (PidCodepoint pid in pids)
                    call("addPlot", new object[] { pid });
                call("onToolbar_OnNext", new object[] { null, EventArgs.Empty });

                // As the plot configuration does when every plot is taken off.
                foreach (PidCodepoint pid in pids)
                    call("removePlot", new object[] { pid });
                call("sequencePlots", null);

                Assert.Null(plots.PlotKeys);
            }
        }

        [Fact]
        public void MovingAPlotSwapsItWithItsNeighbourAndKeepsTheOthers()
        {
            using (StackedPanelControl stack = new StackedPanelControl(null))
            {
                PlotControl[] plots = { new PlotControl(), new PlotControl(), new PlotControl() };
                // The only plot has none below it to swap with.
                stack.AddEntry(plots[0]);
                stack.MoveDown(plots[0]);
                Assert.Equal(new[] { plots[0] }, stack.GetEntries());

                stack.RowCount = 3;
                stack.AddEntry(plots[1]);
                stack.AddEntry(plots[2]);
                stack.MoveUp(plots[2]);
                Assert.Equal(new[] { plots[0], plots[2], plots[1] }, stack.GetEntries());
                stack.MoveDown(plots[0]);
                Assert.Equal(new[] { plots[2], plots[0], plots[1] }, stack.GetEntries());

                // A new row count keeps the plots shown.
                stack.RowCount = 4;
                Assert.Equal(new[] { plots[2], plots[0], plots[1] }, stack.GetEntries());
            }
        }

        [Fact]
        public void AnOldCsvLogIsConvertedWithItsKnownPids()
        {
            string csv = Path.Combine(folder, "old." + LogFile.FileExtension);
            File.WriteAllLines(csv, new[] { "Time,Engine RPM (rpm),Oil pressure (kPa)", "0.5,1500,", "1.0,,300.5", "x,1,1" });
            string converted = Path.ChangeExtension(csv, Logging.DatalogRecorder.FileExtension);
            Logging.DatalogPlayer player = monitor.GetPlayer();
            Assert.True(player.RequiresConversion(csv));

            player.Convert(csv, converted);

            List<TimeSpan> times = new List<TimeSpan>();
            List<PidResponse> values = Logging.DatalogPlayer.Read(converted, times);
            // A column named as a known PID is that PID, so its plot gets the values; another
            // keeps its title and units; a row whose time is no number is skipped.
            Assert.True(values[0].GetPid().Matches(PidCatalog.Instance.Default));
            Assert.Equal(1500, ((DataItem)values[0]).GetValue());
            Assert.Equal(new[] { "Oil pressure", "kPa" }, new[] { values[1].GetPid().Name, values[1].GetPid().GetUnits() });
            Assert.Equal(new[] { TimeSpan.FromSeconds(0.5), TimeSpan.FromSeconds(1) }, times);
        }

        [Fact]
        public void TheFuelTallyRequestsTheSpeedAndCountsTheTrip()
        {
            Recording.RecordStore records = new Recording.RecordStore(monitor, core);
            Thread.Sleep(1500);

            ButtonEnabledEventArgs.TallyEntry trip = records.GetCurrentLog().GetEntries().Single();
            Assert.True(trip.IsOngoing());
            Assert.True(trip.GetDistance() > 0);
            Assert.True(trip.GetMaxSpeed() > 0);
            // The economy comes from the simulated engine's fuel rate and the speed.
            Assert.InRange(records.GetTotalFuelEconomy(), 5, 60);
            // The trip ends with the connection.
            core.Disconnect();
            Assert.False(trip.IsOngoing());
        }

        [Fact]
        public void LoggedItemsComeBackWithTheirPidsAfterARestart()
        {
            settings.AddItem(new HostEvents.BoundValueSource(PidCatalog.Instance.Default));
            settings.AddItem(new HostEvents.BoundValueSource(AuxiliaryPidSet.Instance.GetAll()[0]));

            // A new application domain starts with no PIDs made, as the program does.
            AppDomain restarted = AppDomain.CreateDomain("restart", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                restarted.SetData("folder", folder);
                restarted.DoCallBack(ReadLoggedItems);
                Assert.Equal(new[] { "Engine RPM", "Battery voltage" }, (string[])restarted.GetData("names"));
            }
            finally
            {
                AppDomain.Unload(restarted);
            }
        }

        private static void ReadLoggedItems()
        {
            HostEvents.DataMapping.Register(HostEvents.BoundValueSource.CreateDescriptor());
            Session.UserSettings read = new Session.UserSettings((string)AppDomain.CurrentDomain.GetData("folder"), null, null, null, null, null);
            AppDomain.CurrentDomain.SetData("names", read.GetItems().Select(item => item.GetName()).ToArray());
        }
    }
}
