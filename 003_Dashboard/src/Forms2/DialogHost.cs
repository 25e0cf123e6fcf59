using System;
using System.Drawing;
using System.Windows.Forms;

namespace Forms2
{
    /// <summary>
    /// A form that hosts a dialog.
    /// </summary>
    public class DialogHost : Form
    {
        private readonly Panel contentPanel;
        private readonly FlowLayoutPanel buttonPanel;

        /// <summary>
        /// A host with OK and Cancel buttons under its content.
        /// </summary>
        public DialogHost()
            : this(true)
        {
        }

        /// <summary>
        /// A host whose OK and Cancel buttons show only when showButtons is true; without them the
        /// hosted control closes the dialog itself.
        /// </summary>
        public DialogHost(bool showButtons)
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;

            this.contentPanel = new Panel();
            this.contentPanel.Dock = DockStyle.Fill;

            this.buttonPanel = new FlowLayoutPanel();
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.buttonPanel.AutoSize = true;
            Button cancel = new Button();
            cancel.Text = WelmeBex.Resources.General.Strings.CancelText;
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = WelmeBex.Resources.General.Strings.OKText;
            ok.DialogResult = DialogResult.OK;
            this.buttonPanel.Controls.Add(cancel);
            this.buttonPanel.Controls.Add(ok);
            this.buttonPanel.Visible = showButtons;
            if (showButtons)
            {
                this.AcceptButton = ok;
                this.CancelButton = cancel;
            }

            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.buttonPanel);
        }

        /// <summary>
        /// Shows the control as the dialog's content, sized to fit it, with its text as the caption.
        /// </summary>
        public void SetContent(Control content)
        {
            this.contentPanel.Controls.Clear();
            content.Dock = DockStyle.Fill;
            Size size = content.Size;
            this.contentPanel.Controls.Add(content);
            int buttons = this.buttonPanel.Visible ? this.buttonPanel.PreferredSize.Height : 0;
            this.ClientSize = new Size(size.Width, size.Height + buttons);
            if (!string.IsNullOrEmpty(content.Text))
            {
                this.Text = content.Text;
            }
        }

        public void AddControl(Control content)
        {
            this.SetContent(content);
        }

        /// <summary>
        /// Shows the control with OK and Cancel buttons under it.
        /// </summary>
        public void SetOkCancelForm(Control content)
        {
            this.buttonPanel.Visible = true;
            this.AcceptButton = (IButtonControl)this.buttonPanel.Controls[1];
            this.CancelButton = (IButtonControl)this.buttonPanel.Controls[0];
            this.SetContent(content);
        }

        public void __n4bf5122f344554c53bde2ebb(Control content)
        {
            this.SetContent(content);
        }
    }
}
