using System.Windows.Forms;

namespace App.Search
{
    public partial class VehicleSelectionPanel
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelVehicleDescription = new FlowLayoutPanel();
            this.richTextBoxVehicleDescription = new RichTextBox();
            this.panelVehicleOptions = new Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelVehicleDescription.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelVehicleDescription, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelVehicleOptions, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            //
            // panelVehicleDescription
            //
            this.panelVehicleDescription.AutoSize = true;
            this.panelVehicleDescription.Controls.Add(this.richTextBoxVehicleDescription);
            this.panelVehicleDescription.Dock = DockStyle.Fill;
            //
            // richTextBoxVehicleDescription
            //
            this.richTextBoxVehicleDescription.BorderStyle = BorderStyle.None;
            this.richTextBoxVehicleDescription.ReadOnly = true;
            this.richTextBoxVehicleDescription.Size = new System.Drawing.Size(380, 60);
            this.richTextBoxVehicleDescription.TabStop = false;
            //
            // panelVehicleOptions
            //
            this.panelVehicleOptions.AutoScroll = true;
            this.panelVehicleOptions.Dock = DockStyle.Fill;
            //
            // VehicleSelectionPanel
            //
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VehicleSelectionPanel";
            this.Size = new System.Drawing.Size(400, 300);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelVehicleDescription.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
