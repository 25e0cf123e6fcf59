using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;

namespace Logging
{
    /// <summary>
    /// Plays a datalog back through the PID monitor: each recorded value is raised as the
    /// monitor's data again, at the pace it was recorded (faster while fast forward is on), so
    /// the views show it as they show live data. The monitor's playback follows the file that
    /// plays, and every change of state is raised as SequenceChanged.
    /// </summary>
    public class DatalogPlayer
    {
        private const int FastForwardFactor = 4;
        private const int TickMilliseconds = 50;

        private readonly HostEvents.IPidMonitor monitor;
        private readonly object syncRoot = new object();
        private HostEvents.PlaybackState state = HostEvents.PlaybackState.Stopped;
        private bool fastForward;
        private string fileName;
        private Thread playThread;

        public event EventHandler<HostEvents.StateEventArgs> SequenceChanged;

        public DatalogPlayer(HostEvents.IPidMonitor monitor)
        {
            this.monitor = monitor;
        }

        public HostEvents.PlaybackState GetState()
        {
            return state;
        }

        /// <summary>
        /// True while a log plays or is paused.
        /// </summary>
        public bool IsPlaying()
        {
            return state != HostEvents.PlaybackState.Stopped;
        }

        public void AddStateChanged(EventHandler<HostEvents.StateEventArgs> handler)
        {
            SequenceChanged += handler;
        }

        public void RemoveStateChanged(EventHandler<HostEvents.StateEventArgs> handler)
        {
            SequenceChanged -= handler;
        }

        /// <summary>
        /// Whether the file is of the earlier log form and must be converted before it plays.
        /// </summary>
        public bool RequiresConversion(string filePath)
        {
            string extension = Path.GetExtension(filePath).TrimStart('.');
            return string.Equals(extension, Core.LogFile.FileExtension, StringComparison.OrdinalIgnoreCase)
                || string.Equals(extension, Core.LogFile.AlternateExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes the readings of a log of the earlier form as a datalog.
        /// </summary>
        public void Convert(string sourcePath, string datalogPath)
        {
            List<TimeSpan> times = new List<TimeSpan>();
            List<Core.PidResponse> values = Core.LogFile.Read(sourcePath, times);
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(datalogPath, writerSettings))
            {
                writer.WriteStartElement(DatalogRecorder.RootElement);
                writer.WriteAttributeString(DatalogRecorder.TimeAttribute, File.GetLastWriteTime(sourcePath).ToString("o", CultureInfo.InvariantCulture));
                for (int index = 0; index < values.Count; index++)
                {
                    DatalogRecorder.WriteSample(writer, times[index], values[index]);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Plays the datalog from its start, at its own pace; a log already playing is stopped
        /// first.
        /// </summary>
        public void Play(string filePath)
        {
            List<TimeSpan> times = new List<TimeSpan>();
            List<Core.PidResponse> values = Read(filePath, times);
            Stop();
            fastForward = false;
            TimeSpan duration = times.Count > 0 ? times[times.Count - 1] : TimeSpan.Zero;
            Thread thread = new Thread(() => PlayValues(times, values));
            thread.IsBackground = true;
            lock (syncRoot)
            {
                fileName = filePath;
                playThread = thread;
            }
            monitor.Playback.Start(filePath, duration);
            ChangeState(HostEvents.PlaybackState.Started);
            thread.Start();
        }

        public void Pause()
        {
            if (state == HostEvents.PlaybackState.Started)
            {
                ChangeState(HostEvents.PlaybackState.Paused);
            }
        }

        public void Resume()
        {
            if (state == HostEvents.PlaybackState.Paused)
            {
                ChangeState(HostEvents.PlaybackState.Started);
            }
        }

        public void SetFastForward(bool enabled)
        {
            fastForward = enabled;
        }

        /// <summary>
        /// Ends the playback; the monitor's playback stops with it.
        /// </summary>
        public void Stop()
        {
            lock (syncRoot)
            {
                playThread = null;
            }
            if (state == HostEvents.PlaybackState.Stopped)
            {
                return;
            }
            // The play thread is not waited for: it may be waiting for the UI thread that stops
            // it, and it ends at its next step, no longer being the play thread.
            ChangeState(HostEvents.PlaybackState.Stopped);
            monitor.Playback.Stop();
        }

        /// <summary>
        /// Which buttons the state allows: record and play while stopped, play (to resume) while
        /// paused, pause while playing, stop and fast forward while playing or paused.
        /// </summary>
        public void GetButtonStates(HostEvents.PlaybackState playbackState, ref bool canRecord, ref bool canStop, ref bool canPlay, ref bool canPause, ref bool canFastForward)
        {
            canRecord = playbackState == HostEvents.PlaybackState.Stopped;
            canPlay = playbackState != HostEvents.PlaybackState.Started;
            canPause = playbackState == HostEvents.PlaybackState.Started;
            canStop = playbackState != HostEvents.PlaybackState.Stopped;
            canFastForward = playbackState != HostEvents.PlaybackState.Stopped;
        }

        /// <summary>
        /// The samples of a datalog, in file order, with their times from the recording's start;
        /// numbers are stamped with the time they were recorded at. A PID not known yet is made from the name and units the sample carries.
        /// </summary>
        internal static List<Core.PidResponse> Read(string filePath, List<TimeSpan> times)
        {
            List<Core.PidResponse> values = new List<Core.PidResponse>();
            XmlDocument document = new XmlDocument();
            document.Load(filePath);
            DateTime started = DateTime.Parse(document.DocumentElement.GetAttribute(DatalogRecorder.TimeAttribute), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            foreach (XmlNode node in document.DocumentElement.SelectNodes(DatalogRecorder.SampleElement))
            {
                XmlElement sample = (XmlElement)node;
                XmlNode pidNode = sample[DatalogRecorder.PidElement];
                if (pidNode == null)
                {
                    continue;
                }
                bool numeric = XmlConvert.ToBoolean(sample.GetAttribute(DatalogRecorder.NumericAttribute));
                Core.PidCodepoint pid = Core.PidCodepoint.FromXml(pidNode, CultureInfo.InvariantCulture)
                    ?? new Core.PidCodepoint(pidNode.InnerText.Trim(), sample.GetAttribute(DatalogRecorder.NameAttribute), sample.GetAttribute(DatalogRecorder.UnitsAttribute), numeric);
                string value = sample.GetAttribute(DatalogRecorder.ValueAttribute);
                TimeSpan time = TimeSpan.FromMilliseconds(long.Parse(sample.GetAttribute(DatalogRecorder.TimeAttribute), CultureInfo.InvariantCulture));
                values.Add(numeric ? new Core.DataItem(pid, XmlConvert.ToDouble(value), started + time) : new Core.PidResponse(pid, value));
                times.Add(time);
            }
            return values;
        }

        private void PlayValues(List<TimeSpan> times, List<Core.PidResponse> values)
        {
            TimeSpan position = TimeSpan.Zero;
            Stopwatch clock = Stopwatch.StartNew();
            for (int index = 0; index < values.Count; index++)
            {
                while (position < times[index])
                {
                    if (playThread != Thread.CurrentThread)
                    {
                        return;
                    }
                    Thread.Sleep(TickMilliseconds);
                    // The position moves by the time that really passed, delivering included.
                    TimeSpan elapsed = clock.Elapsed;
                    clock.Restart();
                    if (state == HostEvents.PlaybackState.Started)
                    {
                        position += TimeSpan.FromTicks(elapsed.Ticks * (fastForward ? FastForwardFactor : 1));
                    }
                }
                if (playThread != Thread.CurrentThread)
                {
                    return;
                }
                monitor.OnDataReceived(new HostEvents.DataEventArgs(values[index]));
            }
            lock (syncRoot)
            {
                if (playThread != Thread.CurrentThread)
                {
                    return;
                }
                playThread = null;
            }
            ChangeState(HostEvents.PlaybackState.Stopped);
            monitor.Playback.Stop();
        }

        private void ChangeState(HostEvents.PlaybackState newState)
        {
            HostEvents.PlaybackState previous = state;
            state = newState;
            EventHandler<HostEvents.StateEventArgs> handler = SequenceChanged;
            if (handler != null)
            {
                handler(this, new HostEvents.StateEventArgs(previous, newState, null, fileName));
            }
        }
    }
}
