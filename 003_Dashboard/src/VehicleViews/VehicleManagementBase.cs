using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Core;
using HostEvents;
using Navigation;
using Vehicles;
using Strings = WelmeBex.Resources.General.Strings;

namespace VehicleViews
{
    /// <summary>
    /// Base of the vehicle management form: the vehicle manager. It keeps the stored vehicles and
    /// the active one, reads a connected vehicle's information (SAE J1979 mode 09) when asked to
    /// scan it, and the form handles the manager's events through the abstract members.
    /// </summary>
    public abstract class VehicleManagementBase : Form
    {
        private readonly EcuSelectionModel gateway;
        private readonly IPidMonitor dependencies;
        private readonly Recording.RecordStore records;
        private readonly Routing.NavigationService navigation;
        private readonly ResponseWrapperFactory wrapperFactory;
        private readonly object sync = new object();
        private List<VehicleInformation> vehicles = new List<VehicleInformation>();
        private VehicleInformation activeVehicle;
        private volatile bool isLoading;

        protected VehicleManagementBase()
        {
        }

        protected VehicleManagementBase(EcuSelectionModel gateway, IPidMonitor dependencies, Recording.RecordStore records, Routing.NavigationService navigation, ResponseWrapperFactory wrapperFactory)
        {
            this.gateway = gateway;
            this.dependencies = dependencies;
            this.records = records;
            this.navigation = navigation;
            this.wrapperFactory = wrapperFactory;
        }

        /// <summary>
        /// A vehicle was read or changed; the form saves and shows it.
        /// </summary>
        public event EventHandler<VehicleEventArgs> VehicleChanged;

        public event EventHandler<UpdateRequiredEventArgs> UpdateRequired;

        /// <summary>
        /// Another vehicle became the active one.
        /// </summary>
        public event EventHandler VehicleSelected;

        public event EventHandler SelectedVehicleChanged;

        protected abstract void HandleError(Exception e);

        protected virtual void HandleVehicleInformationChanged(VehicleEventArgs e)
        {
            EventHandler<VehicleEventArgs> handler = VehicleChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected abstract void HandleActiveVehicleChanged(EventArgs e);

        protected abstract void HandleEngineRunning(EventArgs e);

        public IPidMonitor Dependencies
        {
            get { return dependencies; }
        }

        public ResponseWrapperFactory WrapperFactory
        {
            get { return wrapperFactory; }
        }

        /// <summary>
        /// True while the stored vehicles are being loaded.
        /// </summary>
        public bool IsLoading
        {
            get { return isLoading; }
        }

        /// <summary>
        /// The vehicle the program works with; null when none is chosen.
        /// </summary>
        public VehicleInformation GetActiveVehicle()
        {
            return activeVehicle;
        }

        public VehicleProfile GetCurrentVehicle()
        {
            return activeVehicle;
        }

        public VehicleProfile SelectedVehicle
        {
            get { return activeVehicle; }
        }

        /// <summary>
        /// The settings the active vehicle's values are shown with: the core's, whose document
        /// holds the chosen units.
        /// </summary>
        public EcuSelectionModel GetActiveProfile()
        {
            return gateway;
        }

        /// <summary>
        /// The stored vehicles, as last loaded.
        /// </summary>
        public List<VehicleInformation> GetVehicles()
        {
            lock (sync)
            {
                return new List<VehicleInformation>(vehicles);
            }
        }

        /// <summary>
        /// Loads the stored vehicles in the background. The active vehicle stays the same one
        /// (by VIN) when it is still stored; otherwise the most recently stored one becomes active.
        /// </summary>
        public void LoadVehicles()
        {
            isLoading = true;
            ThreadPool.QueueUserWorkItem(state => LoadInBackground());
        }

        /// <summary>
        /// Loads the stored vehicles again, at once.
        /// </summary>
        public void Reload()
        {
            isLoading = true;
            LoadInBackground();
        }

        /// <summary>
        /// The licence changed: the vehicle views that depend on it are told that the selected
        /// vehicle is to be read again.
        /// </summary>
        public void RefreshLicense()
        {
            RaiseSelectedVehicleChanged();
        }

        /// <summary>
        /// Makes the vehicle the active one and raises the selection events.
        /// </summary>
        public void SetActiveVehicle(VehicleInformation vehicle)
        {
            activeVehicle = vehicle;
            if (records != null)
            {
                records.SetVehicle(vehicle);
            }
            EventHandler handler = VehicleSelected;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            RaiseSelectedVehicleChanged();
        }

        /// <summary>
        /// Shows the active vehicle again: its stored state is reloaded and the views are told.
        /// </summary>
        public void ShowActiveVehicle()
        {
            VehicleInformation active = activeVehicle;
            if (active != null)
            {
                VehicleInformation stored = VehicleStore.FindByVin(active.Vin);
                if (stored != null)
                {
                    activeVehicle = stored;
                }
            }
            RaiseSelectedVehicleChanged();
        }

        /// <summary>
        /// A vehicle's information was read, or chosen while offline: it becomes the active
        /// vehicle. With save it is also stored.
        /// </summary>
        protected void HandleVehicleInformationRetrieved(VehicleInformation vehicle, bool save)
        {
            if (vehicle == null)
            {
                return;
            }
            if (save)
            {
                VehicleStore.Save(vehicle);
            }
            SetActiveVehicle(vehicle);
        }

        /// <summary>
        /// Reads the connected vehicle's information and updates the active vehicle with it.
        /// </summary>
        public void ScanActiveVehicle(Action<ScanProgress> progress, CancellationToken token)
        {
            VehicleInformation vehicle = ReadVehicle(progress, token);
            if (vehicle == null)
            {
                return;
            }
            VehicleInformation active = activeVehicle;
            if (active != null && (string.IsNullOrEmpty(active.Vin) || string.Equals(active.Vin, vehicle.Vin, StringComparison.OrdinalIgnoreCase)))
            {
                CopyIdentity(active, vehicle);
            }
            HandleVehicleInformationChanged(new VehicleChangedEventArgs(vehicle, null));
        }

        /// <summary>
        /// Reads the connected vehicle's information as a vehicle of its own; a vehicle already
        /// stored under its VIN keeps what the user gave it.
        /// </summary>
        public void ScanNewVehicle(Action<ScanProgress> progress, CancellationToken token)
        {
            VehicleInformation vehicle = ReadVehicle(progress, token);
            if (vehicle == null)
            {
                return;
            }
            VehicleInformation stored = VehicleStore.FindByVin(vehicle.Vin);
            if (stored != null)
            {
                CopyIdentity(stored, vehicle);
            }
            HandleVehicleInformationChanged(new VehicleChangedEventArgs(vehicle, null));
        }

        private void LoadInBackground()
        {
            try
            {
                List<VehicleInformation> loaded = VehicleStore.GetAll();
                lock (sync)
                {
                    vehicles = loaded;
                }
                VehicleInformation active = activeVehicle;
                VehicleInformation next = null;
                if (active != null)
                {
                    next = loaded.FirstOrDefault(v => string.Equals(v.Vin, active.Vin, StringComparison.OrdinalIgnoreCase));
                }
                if (next == null && loaded.Count > 0)
                {
                    next = loaded.OrderByDescending(v => System.IO.File.GetLastWriteTime(System.IO.Path.Combine(VehicleStore.Folder, v.FolderName + ".xml"))).First();
                }
                isLoading = false;
                if (!ReferenceEquals(next, active))
                {
                    SetActiveVehicle(next);
                }
            }
            catch (Exception ex)
            {
                isLoading = false;
                HandleError(ex);
            }
        }

        private void RaiseSelectedVehicleChanged()
        {
            EventHandler handler = SelectedVehicleChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps what the user gave the vehicle (name, make, model, year, engine) in the vehicle
        /// just read.
        /// </summary>
        private static void CopyIdentity(VehicleInformation from, VehicleInformation to)
        {
            to.Name = from.Name;
            to.Make = from.Make;
            to.Model = from.Model;
            to.Year = from.Year;
            to.Engine = from.Engine;
        }

        /// <summary>
        /// Reads the VIN, calibration identifiers, calibration verification numbers and ECU names
        /// (mode 09 PIDs 02, 04, 06 and 0A) from the connected vehicle through the core's mode 09
        /// reader. Without an answer to the VIN while the engine runs, the engine-running warning
        /// is raised and null returned.
        /// </summary>
        private VehicleInformation ReadVehicle(Action<ScanProgress> progress, CancellationToken token)
        {
            if (gateway == null || !gateway.IsConnected())
            {
                throw new InvalidOperationException(Strings.ScanFailedCaption);
            }
            VehicleInformationService reader = gateway.VehicleInformationService;
            VehicleInformation vehicle = new VehicleInformation();
            vehicle.Protocol = gateway.GetActiveProtocol();

            Report(progress, Strings.VINText, 0);
            token.ThrowIfCancellationRequested();
            string vin = reader.ReadVin();
            if (vin == null)
            {
                byte[] rpm = gateway.Request(0x01, 0x0C);
                if (rpm != null && rpm.Length >= 2 && (rpm[0] != 0 || rpm[1] != 0))
                {
                    HandleEngineRunning(EventArgs.Empty);
                    return null;
                }
            }
            else
            {
                vehicle.Vin = vin;
            }

            Report(progress, Strings.Mode09VehicleInformationText, 25);
            token.ThrowIfCancellationRequested();
            vehicle.SetCalibrationId(reader.ReadCalibrationIds());

            Report(progress, Strings.Mode09VehicleInformationText, 50);
            token.ThrowIfCancellationRequested();
            vehicle.SetVerificationNumber(reader.ReadVerificationNumbers());

            Report(progress, Strings.Mode09VehicleInformationText, 75);
            token.ThrowIfCancellationRequested();
            vehicle.SetEcus(reader.ReadEcuNames());

            Report(progress, Strings.Mode09VehicleInformationText, 100);
            return vehicle;
        }

        private static void Report(Action<ScanProgress> progress, string item, int percent)
        {
            if (progress != null)
            {
                progress(new ScanProgress(string.Format(Strings.ReadingDataItemText, Strings.ReadingDataText, item), item, percent));
            }
        }
    }
}
