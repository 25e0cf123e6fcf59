using System.Windows.Forms;

namespace Dialogs2
{
	public partial class WarningDialog
	{
		private void InitializeComponent()
		{
			this.pctWarning = new PictureBox();
			this.RichTextDisclaimer = new RichTextBox();
			this.cbxDoNotDisplayMessageAgain = new CheckBox();
			this.butOK = new Button();
			((System.ComponentModel.ISupportInitialize)(this.pctWarning)).BeginInit();
			this.SuspendLayout();
			//
			// pctWarning
			//
			this.pctWarning.Location = new System.Drawing.Point(12, 12);
			this.pctWarning.Size = new System.Drawing.Size(32, 32);
			this.pctWarning.SizeMode = PictureBoxSizeMode.AutoSize;
			//
			// RichTextDisclaimer
			//
			this.RichTextDisclaimer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.RichTextDisclaimer.BorderStyle = BorderStyle.None;
			this.RichTextDisclaimer.Location = new System.Drawing.Point(56, 12);
			this.RichTextDisclaimer.ReadOnly = true;
			this.RichTextDisclaimer.Size = new System.Drawing.Size(332, 160);
			this.RichTextDisclaimer.TabStop = false;
			//
			// cbxDoNotDisplayMessageAgain
			//
			this.cbxDoNotDisplayMessageAgain.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.cbxDoNotDisplayMessageAgain.AutoSize = true;
			this.cbxDoNotDisplayMessageAgain.Location = new System.Drawing.Point(12, 186);
			this.cbxDoNotDisplayMessageAgain.TabIndex = 1;
			//
			// butOK
			//
			this.butOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.butOK.DialogResult = DialogResult.OK;
			this.butOK.Location = new System.Drawing.Point(313, 182);
			this.butOK.TabIndex = 0;
			//
			// WarningDialog
			//
			this.Controls.Add(this.pctWarning);
			this.Controls.Add(this.RichTextDisclaimer);
			this.Controls.Add(this.cbxDoNotDisplayMessageAgain);
			this.Controls.Add(this.butOK);
			this.Name = "WarningDialog";
			this.Size = new System.Drawing.Size(400, 217);
			((System.ComponentModel.ISupportInitialize)(this.pctWarning)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
