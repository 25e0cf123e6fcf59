using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;

namespace Logging
{
    /// <summary>
    /// Records the values the PID monitor reads for the logged items into a datalog file, which
    /// the player plays back. Values arrive on the monitor's thread and are written on the
    /// recorder's own thread. Only live values are kept: nothing is recorded while the core is
    /// not connected (a log being played back goes through the same monitor).
    /// </summary>
    public class DatalogRecorder : HostEvents.IPlotHost
    {
        /// <summary>
        /// The extension of a datalog file.
        /// </summary>
        public const string FileExtension = "dlog";

        internal const string RootElement = "Datalog";
        internal const string SampleElement = "Sample";
        internal const string PidElement = "Pid";
        internal const string TimeAttribute = "Time";
        internal const string NameAttribute = "Name";
        internal const string UnitsAttribute = "Units";
        internal const string NumericAttribute = "Numeric";
        internal const string ValueAttribute = "Value";

        private readonly Core.EcuSelectionModel model;
        private readonly HostEvents.IPidMonitor monitor;
        private readonly Session.UserSettings settings;
        private readonly Queue<KeyValuePair<TimeSpan, Core.PidResponse>> pending = new Queue<KeyValuePair<TimeSpan, Core.PidResponse>>();
        private readonly object syncRoot = new object();
        private Thread writerThread;
        private DateTime started;
        private volatile bool logging;

        public event EventHandler<HostEvents.LogErrorEventArgs> LogError;

        public DatalogRecorder(Core.EcuSelectionModel model, HostEvents.IPidMonitor monitor, Session.UserSettings settings)
        {
            this.model = model;
            this.monitor = monitor;
            this.settings = settings;
        }

        public bool IsLogging()
        {
            return logging;
        }

        /// <summary>
        /// Opens the file and records from now on, until Stop.
        /// </summary>
        public void Start(string filePath)
        {
            if (logging)
            {
                return;
            }
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            XmlWriter writer = XmlWriter.Create(filePath, writerSettings);
            started = DateTime.Now;
            writer.WriteStartElement(RootElement);
            writer.WriteAttributeString(TimeAttribute, started.ToString("o", CultureInfo.InvariantCulture));
            lock (syncRoot)
            {
                pending.Clear();
            }
            logging = true;
            model.AddLogger(this);
            monitor.DataReceived += Monitor_DataReceived;
            monitor.Register(this);
            writerThread = new Thread(() => WriteSamples(writer));
            writerThread.IsBackground = true;
            writerThread.Start();
        }

        /// <summary>
        /// Stops recording; the values read so far are written and the file closed, waiting at
        /// most the given milliseconds for that.
        /// </summary>
        public void Stop(int timeout)
        {
            if (!logging)
            {
                return;
            }
            monitor.DataReceived -= Monitor_DataReceived;
            monitor.Unregister(this);
            lock (syncRoot)
            {
                logging = false;
                System.Threading.Monitor.PulseAll(syncRoot);
            }
            model.RemoveLogger(this);
            Thread thread = writerThread;
            writerThread = null;
            if (thread != null)
            {
                thread.Join(timeout);
            }
        }

        private void Monitor_DataReceived(object sender, HostEvents.DataEventArgs e)
        {
            Core.PidResponse value = e.GetValue();
            if (value == null || !model.IsConnected() || !IsLogged(value.GetPid()))
            {
                return;
            }
            lock (syncRoot)
            {
                pending.Enqueue(new KeyValuePair<TimeSpan, Core.PidResponse>(DateTime.Now - started, value));
                System.Threading.Monitor.PulseAll(syncRoot);
            }
        }

        /// <summary>
        /// While recording, the logged items' PIDs are requested, whatever view is shown.
        /// </summary>
        public System.Collections.IEnumerable GetRequestedPids()
        {
            List<Core.PidCodepoint> pids = new List<Core.PidCodepoint>();
            foreach (HostEvents.DataMapping item in settings.GetItems())
            {
                pids.AddRange(item.GetChildren());
            }
            return pids;
        }

        private bool IsLogged(Core.PidCodepoint pid)
        {
            foreach (HostEvents.DataMapping item in settings.GetItems())
            {
                foreach (Core.PidCodepoint child in item.GetChildren())
                {
                    if (child.Matches(pid))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void WriteSamples(XmlWriter writer)
        {
            try
            {
                using (writer)
                {
                    while (true)
                    {
                        KeyValuePair<TimeSpan, Core.PidResponse> sample;
                        lock (syncRoot)
                        {
                            while (logging && pending.Count == 0)
                            {
                                System.Threading.Monitor.Wait(syncRoot);
                            }
                            if (pending.Count == 0)
                            {
                                break;
                            }
                            sample = pending.Dequeue();
                        }
                        WriteSample(writer, sample.Key, sample.Value);
                    }
                    writer.WriteEndElement();
                }
            }
            catch (Exception error)
            {
                logging = false;
                monitor.DataReceived -= Monitor_DataReceived;
                monitor.Unregister(this);
                OnLogError(new HostEvents.LogErrorEventArgs(error));
            }
        }

        internal static void WriteSample(XmlWriter writer, TimeSpan time, Core.PidResponse value)
        {
            Core.PidCodepoint pid = value.GetPid();
            Core.DataItem item = value as Core.DataItem;
            writer.WriteStartElement(SampleElement);
            writer.WriteAttributeString(TimeAttribute, ((long)time.TotalMilliseconds).ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString(NameAttribute, pid.Name);
            writer.WriteAttributeString(UnitsAttribute, pid.GetUnits() ?? string.Empty);
            writer.WriteAttributeString(NumericAttribute, XmlConvert.ToString(item != null));
            writer.WriteAttributeString(ValueAttribute, item != null ? XmlConvert.ToString(item.GetValue()) : value.ToString());
            writer.WriteStartElement(PidElement);
            pid.WriteXml(writer, CultureInfo.InvariantCulture);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        protected virtual void OnLogError(HostEvents.LogErrorEventArgs e)
        {
            EventHandler<HostEvents.LogErrorEventArgs> handler = LogError;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
