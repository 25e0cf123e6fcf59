using System;
using System.IO;
using Core;
using HostEvents;
using ErrorEventArgs = HostEvents.ErrorEventArgs;

namespace Recording
{
    /// <summary>
    /// Stores recorded data: the fuel tally of the trips driven, kept from the live vehicle speed
    /// (PID 0D, km/h) and engine fuel rate (PID 5E, L/h) that the PID monitor reads, a trip ending
    /// when the connection closes; and the results database of the active vehicle.
    /// </summary>
    public class RecordStore
    {
        private const string SpeedPidKey = "010D";
        private const string FuelRatePidKey = "015E";
        private const string DatabaseFileName = "Results.db";

        private readonly Tallies.TallyLog tallyLog = new Tallies.TallyLog();
        private readonly object databaseLock = new object();
        private Storage.Database database;

        public RecordStore(IPidMonitor monitor, EcuSelectionModel model)
        {
            // The fuel display's handler: the speed and fuel rate are requested from then on.
            monitor.AddFuelEconomyHandler(new EventHandler<DataEventArgs>(OnDataReceived));
            model.Status.ConnectionChanged += new EventHandler<DataChangedEventArgs>(OnConnectionChanged);
        }

        /// <summary>
        /// Raised when keeping the tally or opening the results database fails.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Raised after the results database was opened or closed.
        /// </summary>
        private event EventHandler<Storage.StorageChangedEventArgs> DatabaseChanged;

        /// <summary>
        /// Raised after the active vehicle, whose stored results and defaults the views show,
        /// changed.
        /// </summary>
        private event EventHandler DefaultsChanged;

        /// <summary>
        /// The tally of the trips driven.
        /// </summary>
        public Tallies.TallyLog GetCurrentLog()
        {
            return tallyLog;
        }

        /// <summary>
        /// The fuel economy over all trips tallied, in liters per 100 km.
        /// </summary>
        public double GetTotalFuelEconomy()
        {
            return tallyLog.GetTotalFuelEconomy();
        }

        public void AddTallyUpdatedHandler(EventHandler<Tallies.TallyUpdatedEventArgs> handler)
        {
            tallyLog.TallyUpdated += handler;
        }

        public void RemoveTallyUpdatedHandler(EventHandler<Tallies.TallyUpdatedEventArgs> handler)
        {
            tallyLog.TallyUpdated -= handler;
        }

        /// <summary>
        /// The active vehicle's results database; null while no vehicle is active.
        /// </summary>
        public Storage.Database GetDatabase()
        {
            lock (databaseLock)
            {
                return database;
            }
        }

        public void AddDatabaseChanged(EventHandler<Storage.StorageChangedEventArgs> handler)
        {
            DatabaseChanged += handler;
        }

        public void RemoveDatabaseChanged(EventHandler<Storage.StorageChangedEventArgs> handler)
        {
            DatabaseChanged -= handler;
        }

        public void AddDefaultsChanged(EventHandler handler)
        {
            DefaultsChanged += handler;
        }

        public void RemoveDefaultsChanged(EventHandler handler)
        {
            DefaultsChanged -= handler;
        }

        /// <summary>
        /// Opens the results database kept in the vehicle's folder, closing the one before; a
        /// null vehicle leaves none open.
        /// </summary>
        public void SetVehicle(VehicleProfile vehicle)
        {
            try
            {
                lock (databaseLock)
                {
                    if (database != null)
                    {
                        database.Dispose();
                        database = null;
                    }
                    if (vehicle != null && Vehicles.VehicleStore.Folder != null)
                    {
                        string folder = Path.Combine(Vehicles.VehicleStore.Folder, vehicle.FolderName);
                        Directory.CreateDirectory(folder);
                        database = new Storage.Database(Path.Combine(folder, DatabaseFileName));
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
            EventHandler<Storage.StorageChangedEventArgs> databaseHandler = DatabaseChanged;
            if (databaseHandler != null)
            {
                databaseHandler(this, new Storage.StorageChangedEventArgs());
            }
            EventHandler defaultsHandler = DefaultsChanged;
            if (defaultsHandler != null)
            {
                defaultsHandler(this, EventArgs.Empty);
            }
        }

        private void OnDataReceived(object sender, DataEventArgs e)
        {
            try
            {
                DataItem item = e.GetValue() as DataItem;
                if (item == null)
                {
                    return;
                }
                string key = item.GetPid().GetIdentifier();
                if (key == SpeedPidKey)
                {
                    tallyLog.AddSpeed(DateTime.Now, item.GetValue());
                }
                else if (key == FuelRatePidKey)
                {
                    tallyLog.AddFuelRate(DateTime.Now, item.GetValue());
                }
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        private void OnConnectionChanged(object sender, DataChangedEventArgs e)
        {
            if (!e.IsConnected)
            {
                tallyLog.EndTrip();
            }
        }

        private void OnError(Exception ex)
        {
            EventHandler<ErrorEventArgs> handler = ErrorOccurred;
            if (handler != null)
            {
                handler(this, new ErrorEventArgs(ex));
            }
        }
    }
}
