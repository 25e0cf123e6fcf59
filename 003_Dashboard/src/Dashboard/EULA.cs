using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Resources.General;

namespace Dashboard {
    /// <summary>
    /// Shows an agreement text with "I agree" and "I do not agree" buttons. The buttons carry
    /// DialogResult.OK and DialogResult.Cancel, so they close the hosting dialog.
    /// </summary>
    public class EULA : UserControl, WelmeBex.IHasDisplayOptions {
        private TextBox textBox;
        private FlowLayoutPanel buttonPanel;
        private Button agreeButton;
        private Button disagreeButton;
        private bool disclaimerAccepted;

        public EULA() {
            this.textBox = new TextBox() {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill
            };
            this.agreeButton = new Button() { Text = Strings.IAgreeCaption, DialogResult = DialogResult.OK, AutoSize = true };
            this.disagreeButton = new Button() { Text = Strings.IDoNotAgreeCaption, DialogResult = DialogResult.Cancel, AutoSize = true };
            this.agreeButton.Click += delegate { this.disclaimerAccepted = true; };
            this.disagreeButton.Click += delegate { this.disclaimerAccepted = false; };
            this.buttonPanel = new FlowLayoutPanel() {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                Visible = false
            };
            this.buttonPanel.Controls.Add(this.disagreeButton);
            this.buttonPanel.Controls.Add(this.agreeButton);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.buttonPanel);
            this.Size = new Size(480, 360);
        }

        /// <summary>
        /// The agreement text shown.
        /// </summary>
        public string TheText {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        public bool DisplayAgreeDisagreeButtons {
            get { return this.buttonPanel.Visible; }
            set { this.buttonPanel.Visible = value; }
        }

        /// <summary>
        /// True once the user chose "I agree"; "I do not agree" or closing the dialog leaves it
        /// false.
        /// </summary>
        public bool DisclaimerAccepted {
            get { return this.disclaimerAccepted; }
        }

        #region IHasDisplayOptions implementation
        public Icon Icon {
            get { return null; }
        }

        public string TitleText {
            get { return Strings.DisclaimerText; }
        }
        #endregion
    }
}
