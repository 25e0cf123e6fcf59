using System.Windows.Forms;

namespace App.Layout
{
    public partial class WarningDialog
    {
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.messageRichTextBox = new RichTextBox();
            this.doNotDisplayMessageAgainCheckBox = new CheckBox();
            this.yesButton = new Button();
            this.noButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // pictureBox1
            //
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            //
            // messageRichTextBox
            //
            this.messageRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.messageRichTextBox.BorderStyle = BorderStyle.None;
            this.messageRichTextBox.Location = new System.Drawing.Point(56, 12);
            this.messageRichTextBox.ReadOnly = true;
            this.messageRichTextBox.Size = new System.Drawing.Size(332, 120);
            this.messageRichTextBox.TabStop = false;
            //
            // doNotDisplayMessageAgainCheckBox
            //
            this.doNotDisplayMessageAgainCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.doNotDisplayMessageAgainCheckBox.AutoSize = true;
            this.doNotDisplayMessageAgainCheckBox.Location = new System.Drawing.Point(12, 146);
            this.doNotDisplayMessageAgainCheckBox.TabIndex = 2;
            //
            // yesButton
            //
            this.yesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.yesButton.DialogResult = DialogResult.Yes;
            this.yesButton.Location = new System.Drawing.Point(232, 142);
            this.yesButton.TabIndex = 0;
            //
            // noButton
            //
            this.noButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.noButton.DialogResult = DialogResult.No;
            this.noButton.Location = new System.Drawing.Point(313, 142);
            this.noButton.TabIndex = 1;
            //
            // WarningDialog
            //
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.messageRichTextBox);
            this.Controls.Add(this.doNotDisplayMessageAgainCheckBox);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.noButton);
            this.Name = "WarningDialog";
            this.Size = new System.Drawing.Size(400, 177);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
