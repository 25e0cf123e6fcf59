/*
 * A WinForms panel that shows one vehicle and lets the user pick a diagnostic network for it: a
 * generic OBD2 option plus one radio button per network the scanner reports. Initialize must run
 * before the panel is useful; it stores the rescan callback, builds the rescan button and fills
 * the option list that GetSelectedVehicle later reads. The host form takes its buttons from
 * GetButtons, and every button reports back by setting the host form's DialogResult rather than by
 * raising events.
 */
using WelmeBex;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Search
{
    using Strings = WelmeBex.Resources.General.Strings;

    public partial class VehicleSelectionPanel : System.Windows.Forms.UserControl, IHasDisplayOptions, IProvideButtons
    {
        private Button buttonChangeVehicle;
        private Button buttonConnectToNewVehicle;
        private Button buttonRescan;
        /// <summary>
        /// Set by Initialize; it is the result given to the host once a rescan has started.
        /// </summary>
        private DialogResult rescanDialogResult;
        /// <summary>
        /// Set by Initialize and called by ButtonRescan_Click; while it is null, the rescan button
        /// does nothing.
        /// </summary>
        private Func<bool> rescanCallback;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelVehicleDescription;
        private RichTextBox richTextBoxVehicleDescription;
        private Panel panelVehicleOptions;
        /// <summary>
        /// Options are kept in the order they were added, so index 0 is always the generic OBD2
        /// option, and the count sets where the next button is placed.
        /// </summary>
        private List<RadioButton> radioButtons = new List<RadioButton>();

        public VehicleSelectionPanel()
            : base()
        {
            InitializeComponent();
            // These buttons are not added to any control here; the host places them after getting
            // them from GetButtons.
            this.buttonChangeVehicle = new Button()
            {
                Text = Strings.ChangeVehicleCaption,
                AutoSize = true,
                Margin = new Padding(3, 3, 20, 3)
            };
            this.buttonChangeVehicle.Click += ButtonChangeVehicle_Click;
            this.buttonConnectToNewVehicle = new Button()
            {
                Text = Strings.ConnectToNewVehicleCaption,
                AutoSize = true,
                Margin = new Padding(3, 3, 20, 3)
            };
            this.buttonConnectToNewVehicle.Click += ButtonConnectToNewVehicle_Click;
        }

        #region IHasDisplayOptions Implementations

        public string TitleText
        {
            get
            {
                return Strings.SelectDiagnosticNetworkCaption;
            }
        }

        public Icon Icon
        {
            get
            {
                return null;
            }
        }

        #endregion

        public Button[] GetButtons()
        {
            // buttonRescan stays null until Initialize runs, so before that only the two vehicle
            // buttons are returned; once it exists, rescan comes first.
            if (this.buttonRescan != null)
                return new Button[] { this.buttonRescan, this.buttonChangeVehicle, this.buttonConnectToNewVehicle };
            else
                return new Button[] { this.buttonChangeVehicle, this.buttonConnectToNewVehicle };

        }

        /// <summary>
        /// Closes the hosting window with OK: the user keeps to choosing among the known vehicles.
        /// </summary>
        private void ButtonChangeVehicle_Click(object sender, EventArgs e)
        {
            CloseHost(DialogResult.OK);
        }

        /// <summary>
        /// Closes the hosting window with Retry: the user connects to a vehicle not yet known.
        /// </summary>
        private void ButtonConnectToNewVehicle_Click(object sender, EventArgs e)
        {
            CloseHost(DialogResult.Retry);
        }

        private void CloseHost(DialogResult result)
        {
            // If the panel is not yet on a form, FindForm gives null and the click has no effect.
            // On a form shown with ShowDialog, setting DialogResult closes it.
            Form host = this.FindForm();
            if (host != null)
                host.DialogResult = result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the vehicle and offers its diagnostic networks, with generic OBD2 first and
        /// chosen. A network not scanned yet says so; a scanned one tells how many modules
        /// answered. The rescan button asks the callback, and closes the host with the given
        /// result once a scan was started.
        /// </summary>
        public void Initialize(Core.VehicleProfile vehicle, Garage.VehicleScanner scanner, DialogResult rescanResult, Func<bool> rescan)
        {
            this.rescanDialogResult = rescanResult;
            this.rescanCallback = rescan;
            this.buttonRescan = new Button()
            {
                Text = Strings.NetworkScanCaption,
                AutoSize = true,
                Margin = new Padding(3, 3, 20, 3)
            };
            this.buttonRescan.Click += ButtonRescan_Click;
            // With no vehicle, the description shows a prompt to pick a network instead of a name.
            this.richTextBoxVehicleDescription.Text = vehicle != null ? vehicle.GetName() : Strings.SelectANetworkText;

            // Both the controls and the list are cleared so that calling Initialize again replaces
            // the options instead of adding to them, and new positions start again from the top.
            this.panelVehicleOptions.Controls.Clear();
            this.radioButtons.Clear();
            AddOption(Strings.GenericOBD2Text, null);
            foreach (VehicleData.Vehicle network in scanner.GetVehicles())
            {
                string detail = network.IsScanned()
                    ? string.Format(Strings.IncludesModulesOnNetworkFormatString, network.GetModuleCount())
                    : Strings.ModuleHasNotBeenScannedText;
                AddOption(network.GetName() + " - " + detail, network);
            }
            // The generic option is always added first, so index 0 exists even when the scanner
            // reports no networks.
            this.radioButtons[0].Checked = true;
        }

        /// <summary>
        /// The chosen network; null for generic OBD2.
        /// </summary>
        public VehicleData.Vehicle GetSelectedVehicle()
        {
            // The first checked button decides the result. The generic option's Tag is null, so it
            // also yields null.
            foreach (RadioButton radioButton in this.radioButtons)
            {
                if (radioButton.Checked)
                    return radioButton.Tag as VehicleData.Vehicle;
            }
            return null;
        }

        /// <summary>
        /// Each option stacks 24 pixels below the one before it: the third option, added when Count
        /// is 2, gets Top 3 + 2 × 24 = 51.
        /// </summary>
        private void AddOption(string text, VehicleData.Vehicle network)
        {
            RadioButton radioButton = new RadioButton()
            {
                Text = text,
                Tag = network,
                AutoSize = true,
                Left = 3,
                Top = 3 + this.radioButtons.Count * 24
            };
            this.radioButtons.Add(radioButton);
            this.panelVehicleOptions.Controls.Add(radioButton);
        }

        private void ButtonRescan_Click(object sender, EventArgs e)
        {
            // The host closes only when the callback returns true. A false result leaves the panel
            // open so the user can choose again.
            if (this.rescanCallback != null && this.rescanCallback())
                CloseHost(this.rescanDialogResult);
        }
    }
}
