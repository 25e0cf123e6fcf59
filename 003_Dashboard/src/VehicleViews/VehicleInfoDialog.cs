using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dashboard;
using Forms2;
using HostEvents;
using Navigation;
using Vehicles;
using Strings = WelmeBex.Resources.General.Strings;

namespace VehicleViews
{
    /// <summary>
    /// The vehicle manager's view: the stored vehicles, the details of the chosen one (name, make,
    /// model and year, which the user may edit), and the buttons to make it the active vehicle,
    /// delete it, or scan the connected vehicle. Details are saved when the hosting dialog closes
    /// with OK.
    /// </summary>
    public class VehicleInfoDialog : UserControl, WelmeBex.IHasDisplayOptions
    {
        private readonly ListBox vehicleList;
        private readonly Label vinLabel;
        private readonly TextBox nameTextBox;
        private readonly TextBox makeTextBox;
        private readonly TextBox modelTextBox;
        private readonly TextBox yearTextBox;
        private readonly Button activeButton;
        private readonly Button deleteButton;
        private readonly Button scanButton;
        private IErrorBanner errorDisplay;
        private VehicleManagementForm manager;
        private IPidMonitor dependencies;
        private Action<Action> scan;
        private VehicleInformation shown;

        /// <summary>
        /// The user made the chosen vehicle the active one.
        /// </summary>
        public event EventHandler<VehicleChangedEventArgs> ActiveVehicleChanged;

        public VehicleInfoDialog()
        {
            vehicleList = new ListBox() { Dock = DockStyle.Left, Width = 180, IntegralHeight = false };
            vinLabel = new Label() { AutoSize = true };
            nameTextBox = new TextBox() { Width = 180 };
            makeTextBox = new TextBox() { Width = 180 };
            modelTextBox = new TextBox() { Width = 180 };
            yearTextBox = new TextBox() { Width = 60 };
            activeButton = new Button() { Text = Strings.ActiveText, AutoSize = true };
            deleteButton = new Button() { Text = Strings.DeleteText, AutoSize = true };
            scanButton = new Button() { Text = Strings.NetworkScanCaption, AutoSize = true };

            TableLayoutPanel details = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            AddRow(details, Strings.VINText, vinLabel);
            AddRow(details, Strings.NameText, nameTextBox);
            AddRow(details, Strings.MakeText, makeTextBox);
            AddRow(details, Strings.ModelText, modelTextBox);
            AddRow(details, Strings.YearText, yearTextBox);
            FlowLayoutPanel buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { activeButton, deleteButton, scanButton });

            Controls.Add(details);
            Controls.Add(vehicleList);
            Controls.Add(buttons);
            Size = new Size(480, 260);

            vehicleList.SelectedIndexChanged += new EventHandler(OnSelectedVehicleChanged);
            activeButton.Click += new EventHandler(OnActiveClick);
            deleteButton.Click += new EventHandler(OnDeleteClick);
            scanButton.Click += new EventHandler(OnScanClick);
        }

        public string TitleText
        {
            get { return Strings.VehicleManagerCaption; }
        }

        public Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// Lists the manager's stored vehicles with the active one chosen. The scan action runs a
        /// scan of the connected vehicle and then the callback it is given.
        /// </summary>
        public void Initialize(IErrorBanner errorDisplay, string securitySalt, VehicleInformation activeVehicle, IPidMonitor dependencies, ResponseWrapperFactory wrapperFactory, VehicleManagementForm manager, Action<Action> scan)
        {
            this.errorDisplay = errorDisplay;
            this.dependencies = dependencies;
            this.manager = manager;
            this.scan = scan;
            ShowVehicles(manager != null ? manager.GetVehicles() : new List<VehicleInformation>(), activeVehicle);
        }

        /// <summary>
        /// The chosen vehicle with the details as edited; null when none is chosen.
        /// </summary>
        public VehicleInformation GetVehicle()
        {
            ApplyDetails();
            return shown;
        }

        /// <summary>
        /// Shows the one vehicle's details for the user to complete; OK saves them.
        /// </summary>
        public static void Display(IWin32Window owner, IErrorBanner errorDisplay, VehicleInformation vehicle, IPidMonitor dependencies, ResponseWrapperFactory wrapperFactory, Action<Action> scan)
        {
            using (DialogHost host = new DialogHost(true))
            {
                VehicleInfoDialog view = new VehicleInfoDialog();
                view.errorDisplay = errorDisplay;
                view.dependencies = dependencies;
                view.scan = scan;
                view.ShowVehicles(new List<VehicleInformation>() { vehicle }, vehicle);
                host.SetContent(view);
                host.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Offers the vehicles the lookups would match; the one the user chooses with OK goes to
        /// the select action.
        /// </summary>
        public static void Display(IWin32Window owner, List<FailedAttempt> failedAttempts, Action<VehicleInformation> select)
        {
            using (DialogHost host = new DialogHost(true))
            {
                ListBox attempts = new ListBox() { Size = new Size(360, 200), IntegralHeight = false };
                foreach (FailedAttempt attempt in failedAttempts)
                {
                    if (attempt.Candidate != null)
                    {
                        attempts.Items.Add(attempt);
                    }
                }
                host.Text = Strings.SelectText;
                host.SetContent(attempts);
                FailedAttempt chosen;
                if (host.ShowDialog(owner) == DialogResult.OK && (chosen = attempts.SelectedItem as FailedAttempt) != null)
                {
                    select(chosen.Candidate);
                }
            }
        }

        /// <summary>
        /// Closing the host with OK saves the details shown.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form host = FindForm();
            if (host != null)
            {
                host.FormClosed -= new FormClosedEventHandler(OnHostClosed);
                host.FormClosed += new FormClosedEventHandler(OnHostClosed);
            }
        }

        private void OnHostClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (((Form)sender).DialogResult == DialogResult.OK && GetVehicle() != null)
                {
                    VehicleStore.Save(shown);
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void ShowVehicles(List<VehicleInformation> vehicles, VehicleInformation selected)
        {
            vehicleList.Items.Clear();
            int index = -1;
            foreach (VehicleInformation vehicle in vehicles)
            {
                if (selected != null && (ReferenceEquals(vehicle, selected) || (!string.IsNullOrEmpty(vehicle.Vin) && string.Equals(vehicle.Vin, selected.Vin, StringComparison.OrdinalIgnoreCase))))
                {
                    index = vehicleList.Items.Count;
                }
                vehicleList.Items.Add(new VehicleItem(vehicle));
            }
            vehicleList.SelectedIndex = index >= 0 ? index : (vehicleList.Items.Count > 0 ? 0 : -1);
            if (vehicleList.Items.Count == 0)
            {
                ShowDetails(null);
            }
        }

        private void OnSelectedVehicleChanged(object sender, EventArgs e)
        {
            ApplyDetails();
            VehicleItem item = vehicleList.SelectedItem as VehicleItem;
            ShowDetails(item != null ? item.Vehicle : null);
        }

        private void ShowDetails(VehicleInformation vehicle)
        {
            shown = vehicle;
            vinLabel.Text = vehicle != null ? vehicle.Vin : string.Empty;
            nameTextBox.Text = vehicle != null ? vehicle.Name : string.Empty;
            makeTextBox.Text = vehicle != null ? vehicle.Make : string.Empty;
            modelTextBox.Text = vehicle != null ? vehicle.Model : string.Empty;
            yearTextBox.Text = vehicle != null && vehicle.Year > 0 ? vehicle.Year.ToString(CultureInfo.InvariantCulture) : string.Empty;
            activeButton.Enabled = vehicle != null && manager != null;
            deleteButton.Enabled = vehicle != null && manager != null;
            scanButton.Enabled = scan != null && dependencies != null && dependencies.IsConnected();
        }

        /// <summary>
        /// Puts the edited details into the vehicle shown; a year that isn't a number stays as
        /// it was.
        /// </summary>
        private void ApplyDetails()
        {
            if (shown == null)
            {
                return;
            }
            shown.Name = nameTextBox.Text;
            shown.Make = makeTextBox.Text;
            shown.Model = modelTextBox.Text;
            int year;
            if (int.TryParse(yearTextBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out year))
            {
                shown.Year = year;
            }
        }

        private void OnActiveClick(object sender, EventArgs e)
        {
            try
            {
                VehicleInformation vehicle = GetVehicle();
                VehicleStore.Save(vehicle);
                EventHandler<VehicleChangedEventArgs> handler = ActiveVehicleChanged;
                if (handler != null)
                {
                    handler(this, new VehicleChangedEventArgs(vehicle, null));
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            try
            {
                VehicleStore.Delete(shown);
                manager.Reload();
                shown = null;
                ShowVehicles(manager.GetVehicles(), manager.GetActiveVehicle());
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// The list is read again once the scan has finished.
        /// </summary>
        private void OnScanClick(object sender, EventArgs e)
        {
            try
            {
                scan(new Action(OnScanFinished));
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnScanFinished()
        {
            if (manager != null && !IsDisposed)
            {
                manager.Reload();
                shown = null;
                ShowVehicles(manager.GetVehicles(), manager.GetActiveVehicle());
            }
        }

        private void DisplayError(Exception ex)
        {
            if (errorDisplay != null)
            {
                errorDisplay.DisplayError(ex);
            }
        }

        private static void AddRow(TableLayoutPanel panel, string caption, Control control)
        {
            panel.Controls.Add(new Label() { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(control);
        }

        /// <summary>
        /// A list entry: the vehicle under its name.
        /// </summary>
        private sealed class VehicleItem
        {
            public readonly VehicleInformation Vehicle;

            public VehicleItem(VehicleInformation vehicle)
            {
                Vehicle = vehicle;
            }

            public override string ToString()
            {
                return Vehicle.GetName();
            }
        }
    }
}
