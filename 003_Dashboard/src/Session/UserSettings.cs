using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Core;
using HostEvents;

namespace Session
{
    /// <summary>
    /// The user's session settings for the data log: the items that are logged and the format
    /// they are written in. They are kept in a file in the data directory and written again on
    /// every change, after which the change handlers run. While the log folders say a CSV log is
    /// recorded, the logged items are requested and each live value is written as a row of a CSV
    /// file in the log folder: its time, then the value in the item's column.
    /// </summary>
    public class UserSettings : IPlotHost
    {
        private readonly object sync = new object();
        private readonly string path;
        private readonly List<DataMapping> items = new List<DataMapping>();
        private LogFormatSettings format = new LogFormatSettings(default(LogFormatSettings.TimeFormat), default(LogFormatSettings.NumberOfDecimals));
        private EventHandler changed;
        private EventHandler optionsChanged;
        private readonly EcuSelectionModel dataSource;
        private readonly ILogFolderProvider logFolders;
        private StreamWriter csv;
        private DateTime csvStarted;
        private List<PidCodepoint> csvColumns;

        public UserSettings(string dataDirectory, EcuSelectionModel dataSource, IPidMonitor monitor, Recording.RecordStore records, IStatusReporter statusReporter, ILogFolderProvider logFolders)
        {
            this.path = Path.Combine(dataDirectory, App.PayloadLoader.DataLogSettingsFileName());
            // An unreadable file starts the session with no items and the default format; the
            // next change writes it anew.
            try
            {
                Load();
            }
            catch (XmlException)
            {
                items.Clear();
            }
            this.dataSource = dataSource;
            this.logFolders = logFolders;
            if (monitor != null)
            {
                monitor.AddDataReceived(OnDataReceived);
                monitor.AddMonitoredPidsChangedHandler(OnMonitoredPidsChanged);
                monitor.Register(this);
            }
        }

        /// <summary>
        /// The logged items' PIDs while a CSV log is recorded; none otherwise.
        /// </summary>
        public System.Collections.IEnumerable GetRequestedPids()
        {
            return logFolders.CanExport ? LoggedPids() : null;
        }

        private List<PidCodepoint> LoggedPids()
        {
            List<PidCodepoint> pids = new List<PidCodepoint>();
            foreach (DataMapping item in GetItems())
            {
                pids.AddRange(item.GetChildren());
            }
            return pids;
        }

        /// <summary>
        /// The requests are read again when recording starts or stops: a CSV log ends then.
        /// </summary>
        private void OnMonitoredPidsChanged(object sender, EventArgs e)
        {
            lock (sync)
            {
                if (!logFolders.CanExport)
                {
                    CloseCsv();
                }
            }
        }

        private void OnDataReceived(object sender, DataEventArgs e)
        {
            PidResponse value = e.GetValue();
            lock (sync)
            {
                if (!logFolders.CanExport || !dataSource.IsConnected())
                {
                    CloseCsv();
                    return;
                }
                if (csv == null)
                {
                    OpenCsv();
                }
                int column = value == null ? -1 : csvColumns.FindIndex(pid => pid.Matches(value.GetPid()));
                if (column < 0)
                {
                    return;
                }
                DateTime now = DateTime.Now;
                StringBuilder row = new StringBuilder(format.GetTimeFormat() == LogFormatSettings.TimeFormat.TimeOfDay
                    ? now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture)
                    : (now - csvStarted).TotalSeconds.ToString("0.000", CultureInfo.InvariantCulture));
                row.Append(',', column + 1);
                DataItem item = value as DataItem;
                row.Append(item != null ? item.GetValue().ToString("F" + (int)format.GetNumberOfDecimals(), CultureInfo.InvariantCulture) : value.ToString().Replace(',', ' '));
                row.Append(',', csvColumns.Count - column - 1);
                csv.WriteLine(row.ToString());
            }
        }

        /// <summary>
        /// A new file in the log folder, named by the time it begins, whose header names the time
        /// column by its format and each logged PID as "name (units)".
        /// </summary>
        private void OpenCsv()
        {
            csvStarted = DateTime.Now;
            csvColumns = LoggedPids();
            string file = Path.Combine(logFolders.LogFolderPath, DirectoryHelper.FormatFileTimestamp(csvStarted) + "." + LogFile.FileExtension);
            csv = new StreamWriter(file, false, Encoding.UTF8);
            csv.AutoFlush = true;
            StringBuilder header = new StringBuilder(format.GetTimeFormat().ToString());
            foreach (PidCodepoint pid in csvColumns)
            {
                header.Append(',').Append(pid.Name).Append(" (").Append(pid.GetUnits()).Append(')');
            }
            csv.WriteLine(header.ToString());
        }

        private void CloseCsv()
        {
            if (csv != null)
            {
                csv.Dispose();
                csv = null;
            }
        }

        /// <summary>
        /// Runs the handler after every change of the logged items or of the format.
        /// </summary>
        public void AddChanged(EventHandler handler)
        {
            lock (sync)
            {
                changed += handler;
            }
        }

        /// <summary>
        /// Runs the handler after the format options change.
        /// </summary>
        public void WhenOptionsChanged(EventHandler handler)
        {
            lock (sync)
            {
                optionsChanged += handler;
            }
        }

        public LogFormatSettings GetFormat()
        {
            lock (sync)
            {
                return format;
            }
        }

        /// <summary>
        /// A copy of the logged items, in the order they were added.
        /// </summary>
        public IEnumerable<DataMapping> GetItems()
        {
            lock (sync)
            {
                return items.ToArray();
            }
        }

        public void Configure(LogFormatSettings settings)
        {
            lock (sync)
            {
                format = settings;
                Save();
            }
            Raise(optionsChanged);
            Raise(changed);
        }

        /// <summary>
        /// True when an item that stores as the same XML is already logged, so the same PID
        /// chosen twice counts as one.
        /// </summary>
        public bool ContainsItem(DataMapping item)
        {
            lock (sync)
            {
                return IndexOf(item) >= 0;
            }
        }

        public void AddItem(DataMapping item)
        {
            lock (sync)
            {
                items.Add(item);
                Save();
            }
            Raise(changed);
        }

        public void RemoveItem(DataMapping item)
        {
            bool removed;
            lock (sync)
            {
                int index = IndexOf(item);
                removed = index >= 0;
                if (removed)
                {
                    items.RemoveAt(index);
                    Save();
                }
            }
            if (removed)
            {
                Raise(changed);
            }
        }

        private int IndexOf(DataMapping item)
        {
            string key = ToXml(item);
            for (int i = 0; i < items.Count; i++)
            {
                if (ReferenceEquals(items[i], item) || ToXml(items[i]) == key)
                {
                    return i;
                }
            }
            return -1;
        }

        private static string ToXml(DataMapping item)
        {
            StringBuilder text = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                DataMapping.WriteXml(item, writer, CultureInfo.InvariantCulture);
            }
            return text.ToString();
        }

        private void Raise(EventHandler handlers)
        {
            if (handlers != null)
            {
                handlers(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Writes the format and the items under the root element; numbers and items are written
        /// in the invariant culture, so the file reads back the same on any machine.
        /// </summary>
        private void Save()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(App.PayloadLoader.DataLogSettingsElement());
                writer.WriteElementString(App.PayloadLoader.DataLogTimeFormatElement(), format.GetTimeFormat().ToString());
                writer.WriteElementString(App.PayloadLoader.DataLogDecimalsElement(), format.GetNumberOfDecimals().ToString());
                writer.WriteStartElement(App.PayloadLoader.DataLogItemsElement());
                foreach (DataMapping item in items)
                {
                    writer.WriteStartElement(App.PayloadLoader.DataLogItemElement());
                    DataMapping.WriteXml(item, writer, CultureInfo.InvariantCulture);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// A missing file leaves no items and the default format. An item whose kind is not
        /// registered, or that can no longer be rebuilt, is skipped; an enum name that no longer
        /// parses keeps the default.
        /// </summary>
        private void Load()
        {
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            XmlElement root = document[App.PayloadLoader.DataLogSettingsElement()];
            if (root == null)
            {
                return;
            }
            LogFormatSettings.TimeFormat timeFormat = format.GetTimeFormat();
            LogFormatSettings.NumberOfDecimals decimals = format.GetNumberOfDecimals();
            XmlElement element = root[App.PayloadLoader.DataLogTimeFormatElement()];
            if (element != null)
            {
                Enum.TryParse<LogFormatSettings.TimeFormat>(element.InnerText, out timeFormat);
            }
            element = root[App.PayloadLoader.DataLogDecimalsElement()];
            if (element != null)
            {
                Enum.TryParse<LogFormatSettings.NumberOfDecimals>(element.InnerText, out decimals);
            }
            format = new LogFormatSettings(timeFormat, decimals);
            element = root[App.PayloadLoader.DataLogItemsElement()];
            if (element != null)
            {
                foreach (XmlNode node in element.ChildNodes)
                {
                    DataMapping item = DataMapping.ReadXml(node, CultureInfo.InvariantCulture);
                    if (item != null)
                    {
                        items.Add(item);
                    }
                }
            }
        }
    }
}
