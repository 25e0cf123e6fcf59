using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Core;

namespace Session
{
    /// <summary>
    /// Collects the program's status messages and the adapter's traffic in the message log, a
    /// text file that starts with the program's title and versions.
    /// </summary>
    public class MessageSink
    {
        public const string FileExtension = "log";
        private readonly object sync = new object();
        private readonly string path;

        public MessageSink(EcuSelectionModel dataSource, string path, string title, string appVersion, string coreVersion)
        {
            this.path = path;
            Write(string.Format(CultureInfo.InvariantCulture, "{0} {1} ({2})", title, appVersion, coreVersion));
            dataSource.MessageReceived += OnMessageReceived;
            dataSource.AddMessageHandler(OnProgressMessage);
        }

        /// <summary>
        /// Adds a line to the log with the time it was posted.
        /// </summary>
        public void Post(string message)
        {
            Write(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + message);
        }

        private void OnMessageReceived(object sender, MessageEventArgs e)
        {
            Post(e.Caption + ": " + e.Message);
        }

        private void OnProgressMessage(object sender, Messaging.MessageReceivedEventArgs e)
        {
            Post(e.GetMessage());
        }

        /// <summary>
        /// A log that cannot be written loses the line; the program goes on without it.
        /// </summary>
        private void Write(string line)
        {
            lock (sync)
            {
                if (closed)
                    return;
                try
                {
                    File.AppendAllText(path, line + Environment.NewLine);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        private bool closed;
        private bool uploadEnabled;

        /// <summary>
        /// Adds a status line, marked with its kind, to the log.
        /// </summary>
        public void Write(OutputLine line)
        {
            Post(line.Kind + ": " + line.Text);
        }

        /// <summary>
        /// Adds an error with its details (type, message, stack) to the log.
        /// </summary>
        public void WriteException(Exception exception)
        {
            Post(LineKind.Error + ": " + exception);
        }

        /// <summary>
        /// Adds a diagnostic line to the log.
        /// </summary>
        public void WriteDebug(string message)
        {
            Post("Debug: " + message);
        }

        /// <summary>
        /// Turns the upload of the collected data on or off; the change is noted in the log.
        /// </summary>
        public void SetUploadEnabled(bool enabled)
        {
            if (uploadEnabled == enabled)
                return;
            uploadEnabled = enabled;
            Post("Upload: " + (enabled ? "on" : "off"));
        }

        /// <summary>
        /// Ends the log: later lines are dropped.
        /// </summary>
        public void Close()
        {
            lock (sync)
            {
                closed = true;
            }
        }

        /// <summary>
        /// Writes the message log to a file, or adds it to the end of one, followed by the
        /// sections given (null leaves one out): the extra sections, the settings as name = value
        /// lines, the stored vehicles and the licensed products.
        /// </summary>
        public void Export(string fileName, bool append, IEnumerable<Reporting.ItemLayout> sections, Dictionary<string, string> settings, IEnumerable<Reporting.VehicleRecord> vehicles, IEnumerable<Reporting.ProductRecord> products)
        {
            string log;
            lock (sync)
            {
                log = File.Exists(path) ? File.ReadAllText(path) : string.Empty;
            }
            using (StreamWriter writer = new StreamWriter(fileName, append))
            {
                writer.Write(log);
                if (sections != null)
                {
                    foreach (Reporting.ItemLayout section in sections)
                        writer.WriteLine(section);
                }
                if (settings != null)
                {
                    writer.WriteLine("[Settings]");
                    foreach (KeyValuePair<string, string> setting in settings)
                        writer.WriteLine(setting.Key + " = " + setting.Value);
                }
                if (vehicles != null)
                {
                    writer.WriteLine("[Vehicles]");
                    foreach (Reporting.VehicleRecord vehicle in vehicles)
                        writer.WriteLine(string.Join("; ", vehicle.Vin, vehicle.Make, vehicle.Model, vehicle.Year.ToString(CultureInfo.InvariantCulture), vehicle.Engine, vehicle.Protocol));
                }
                if (products != null)
                {
                    writer.WriteLine("[Products]");
                    foreach (Reporting.ProductRecord product in products)
                        writer.WriteLine(string.Join("; ", product.LicenseKey, product.IsLicensed.ToString(), product.IsInstalled.ToString(), product.Version));
                }
            }
        }
    }
}
