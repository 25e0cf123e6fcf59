using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using Core;
using Dashboard;
using HostEvents;

namespace ButtonEnabledEventArgs
{
    /// <summary>
    /// The cloud copy of the stored vehicles: a change of a vehicle marks the copy as out of date
    /// (kept in the data directory, so it outlives the session), and Sync uploads the vehicles to
    /// the web service while uploading is turned on. The service's refusal is reported through
    /// ErrorOccurred and the copy stays out of date.
    /// </summary>
    public static class Cloud
    {
        private static readonly object sync = new object();
        private static string stateFile;
        private static bool outOfDate;

        public static event EventHandler<HostEvents.ErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Follows the vehicle manager's changes. The copy holds the vehicles only: the core, the
        /// monitor, the results store and the further source add nothing to it.
        /// </summary>
        public static void Initialize(EcuSelectionModel obd, IPidMonitor monitor, Recording.RecordStore store, IDataSource source, VehicleManagementForm vehicles)
        {
            vehicles.VehicleChanged += new EventHandler<Vehicles.VehicleEventArgs>(OnVehicleChanged);
        }

        /// <summary>
        /// Reads from the data directory whether the copy is out of date; with no readable record
        /// it is, so the first upload sends every vehicle.
        /// </summary>
        public static void Load(string dataDirectory)
        {
            lock (sync)
            {
                stateFile = Path.Combine(dataDirectory, App.PayloadLoader.CloudStateFileName());
                bool stored;
                outOfDate = !File.Exists(stateFile) || !bool.TryParse(File.ReadAllText(stateFile).Trim(), out stored) || stored;
            }
        }

        private static void OnVehicleChanged(object sender, Vehicles.VehicleEventArgs e)
        {
            SetOutOfDate(true);
            Sync.Run();
        }

        private static void SetOutOfDate(bool value)
        {
            lock (sync)
            {
                outOfDate = value;
                if (stateFile != null)
                    File.WriteAllText(stateFile, value.ToString());
            }
        }

        /// <summary>
        /// Sends the stored vehicles to the web service when the copy is out of date; a refused
        /// or failed request is reported and leaves the copy out of date.
        /// </summary>
        internal static void Upload()
        {
            lock (sync)
            {
                if (!outOfDate)
                    return;
            }
            try
            {
                Reporting.VehicleRecord[] records = Vehicles.VehicleStore.GetAll().Select(vehicle => new Reporting.VehicleRecord
                {
                    Vin = vehicle.Vin,
                    Make = vehicle.Make,
                    Model = vehicle.Model,
                    Year = vehicle.Year,
                    Engine = vehicle.Engine,
                    Protocol = ValueFormatter.Format(vehicle.Protocol)
                }).ToArray();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Api.ApiClient.IsValid + App.PayloadLoader.CloudUploadPathText());
                request.ContentType = App.PayloadLoader.XmlContentTypeText();
                request.Method = App.PayloadLoader.fen();
                request.Timeout = 20000;
                using (Stream stream = request.GetRequestStream())
                {
                    new XmlSerializer(typeof(Reporting.VehicleRecord[])).Serialize(stream, records);
                }
                using (request.GetResponse())
                {
                }
                SetOutOfDate(false);
            }
            catch (Exception ex)
            {
                EventHandler<HostEvents.ErrorEventArgs> handler = ErrorOccurred;
                if (handler != null)
                    handler(null, new HostEvents.ErrorEventArgs(ex));
            }
        }
    }
}
