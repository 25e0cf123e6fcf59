using System.Windows.Forms;

namespace Dashboard {
    public partial class LicenseTextView {
        #region Vars
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox rtbDisclaimer;
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        private void InitializeComponent() {
            this.rtbDisclaimer = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtbDisclaimer
            // 
            this.rtbDisclaimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbDisclaimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbDisclaimer.Location = new System.Drawing.Point(0, 0);
            this.rtbDisclaimer.Name = App.PayloadLoader.ReadText14964Len22();
            this.rtbDisclaimer.Size = new System.Drawing.Size(561, 405);
            this.rtbDisclaimer.TabIndex = 0;
            this.rtbDisclaimer.Text = "";
            // 
            // LicenseTextView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtbDisclaimer);
            this.Name = App.PayloadLoader.ReadText42014Len44();
            this.Size = new System.Drawing.Size(561, 405);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
