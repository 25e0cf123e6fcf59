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
        /// <summary>
        /// Created in the constructor and never null, so GetButtons can always include it.
        /// </summary>
        private Button buttonChangeVehicle;
        private Button buttonConnectToNewVehicle;
        /// <summary>
        /// Only created elsewhere; while it stays null, GetButtons leaves the rescan button out.
        /// </summary>
        private Button buttonRescan;
        private DialogResult rescanDialogResult;
        private Func<bool> rescanCallback;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelVehicleDescription;
        private RichTextBox richTextBoxVehicleDescription;
        private Panel panelVehicleOptions;
        private List<RadioButton> radioButtons = new List<RadioButton>();

        public VehicleSelectionPanel()
            : base()
        {
            InitializeComponent();
            // Built in code after InitializeComponent rather than placed on the form, because
            // GetButtons hands these buttons to the host to lay out.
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

        /// <summary>
        /// Null means the panel has no icon of its own.
        /// </summary>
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
            // Rescan comes first when present, followed by change and connect in that fixed order.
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
            // Only the designer container is disposed here; the code-built buttons are not in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
