using System.Windows.Forms;

namespace Dialogs
{
	public partial class OkCancelDialog
	{
		private void InitializeComponent()
		{
			this.FlowLayoutPanel1 = new FlowLayoutPanel();
			this.CancelButton = new Button();
			this.OKbutton = new Button();
			this.FlowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// FlowLayoutPanel1: the buttons, right to left along the bottom
			//
			this.FlowLayoutPanel1.AutoSize = true;
			this.FlowLayoutPanel1.Controls.Add(this.CancelButton);
			this.FlowLayoutPanel1.Controls.Add(this.OKbutton);
			this.FlowLayoutPanel1.Dock = DockStyle.Bottom;
			this.FlowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
			//
			// CancelButton
			//
			this.CancelButton.DialogResult = DialogResult.Cancel;
			this.CancelButton.TabIndex = 1;
			//
			// OKbutton
			//
			this.OKbutton.DialogResult = DialogResult.OK;
			this.OKbutton.TabIndex = 0;
			//
			// OkCancelDialog
			//
			base.AcceptButton = this.OKbutton;
			base.CancelButton = this.CancelButton;
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.FlowLayoutPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OkCancelDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.FlowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
