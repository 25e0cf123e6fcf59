using System;
using System.Drawing;
using System.Windows.Forms;

namespace Forms2
{
    /// <summary>
    /// A form that hosts a dialog. The hosted control fills the form; its title comes from
    /// IHasDisplayOptions, extra buttons from IProvideButtons, and it may veto closing through
    /// IValidateClose or disable OK through IEnablesButton.
    /// </summary>
    public class DialogHost : Form
    {
        private readonly FlowLayoutPanel buttonPanel;
        private readonly Button okButton;
        private readonly Button cancelButton;
        private Control content;

        /// <summary>
        /// A dialog with OK and Cancel buttons.
        /// </summary>
        public DialogHost()
            : this(true)
        {
        }

        /// <summary>
        /// A dialog with OK and Cancel buttons, or with none when the hosted control brings its
        /// own buttons that carry a DialogResult.
        /// </summary>
        public DialogHost(bool showButtons)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.okButton = new Button() { Text = WelmeBex.Resources.General.Strings.OKText, DialogResult = DialogResult.OK };
            this.cancelButton = new Button() { Text = WelmeBex.Resources.General.Strings.CancelText, DialogResult = DialogResult.Cancel };
            this.okButton.Click += new EventHandler(OnOkClick);
            this.cancelButton.Click += new EventHandler(OnCancelClick);
            this.buttonPanel = new FlowLayoutPanel()
            {
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                Padding = new Padding(4),
                Visible = showButtons
            };
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.Controls.Add(this.buttonPanel);
            if (showButtons)
            {
                this.AcceptButton = this.okButton;
                this.CancelButton = this.cancelButton;
            }
        }

        /// <summary>
        /// A dialog shown the given way: Close offers only a close button, Progress no button,
        /// Resizable lets the user size it and Topmost keeps it above other windows.
        /// </summary>
        public DialogHost(OverlayMode mode)
            : this(mode != OverlayMode.Progress)
        {
            switch (mode)
            {
                case OverlayMode.Topmost:
                    this.TopMost = true;
                    break;
                case OverlayMode.Close:
                    this.okButton.Visible = false;
                    this.AcceptButton = this.cancelButton;
                    break;
                case OverlayMode.Resizable:
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    this.MaximizeBox = true;
                    break;
            }
        }

        /// <summary>
        /// Hosts the control, sizing the dialog to it. A control already hosted is taken out
        /// first, not disposed.
        /// </summary>
        public void SetContent(Control control)
        {
            ClearContent();
            this.content = control;
            if (control == null)
                return;

            this.ClientSize = new Size(control.Width, control.Height + (this.buttonPanel.Visible ? this.buttonPanel.PreferredSize.Height : 0));
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            control.BringToFront();

            WelmeBex.IHasDisplayOptions options = control as WelmeBex.IHasDisplayOptions;
            if (options != null)
            {
                this.Text = options.TitleText;
                if (options.Icon != null)
                    this.Icon = options.Icon;
            }
            WelmeBex.IProvideButtons provider = control as WelmeBex.IProvideButtons;
            if (provider != null)
            {
                foreach (Button button in provider.GetButtons())
                    this.buttonPanel.Controls.Add(button);
            }
            WelmeBex.IEnablesButton enabler = control as WelmeBex.IEnablesButton;
            if (enabler != null)
            {
                this.okButton.Enabled = enabler.ButtonEnabled;
                enabler.SetButtonState += new EventHandler<Dialogs.FlagEventArgs>(OnSetButtonState);
            }
        }

        /// <summary>
        /// Takes the hosted control out of the dialog without disposing it, so it can be hosted
        /// again later.
        /// </summary>
        public void ClearContent()
        {
            if (this.content == null)
                return;
            WelmeBex.IEnablesButton enabler = this.content as WelmeBex.IEnablesButton;
            if (enabler != null)
                enabler.SetButtonState -= new EventHandler<Dialogs.FlagEventArgs>(OnSetButtonState);
            WelmeBex.IProvideButtons provider = this.content as WelmeBex.IProvideButtons;
            if (provider != null)
            {
                foreach (Button button in provider.GetButtons())
                    this.buttonPanel.Controls.Remove(button);
            }
            this.Controls.Remove(this.content);
            this.content = null;
        }

        /// <summary>
        /// Hosts a preference editor; ApplyPreferences commits it after the dialog closes.
        /// </summary>
        public void SetPreferenceEditor(Control editor)
        {
            SetContent(editor);
        }

        /// <summary>
        /// After OK, validates the hosted editor so its controls commit their values; then takes
        /// the editor out of the dialog.
        /// </summary>
        public void ApplyPreferences()
        {
            ContainerControl container = this.content as ContainerControl;
            if (this.DialogResult == DialogResult.OK && container != null)
                container.ValidateChildren();
            ClearContent();
        }

        private void OnSetButtonState(object sender, Dialogs.FlagEventArgs e)
        {
            this.okButton.Enabled = ((WelmeBex.IEnablesButton)sender).ButtonEnabled;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            WelmeBex.IValidateClose validator = this.content as WelmeBex.IValidateClose;
            if (validator != null && !validator.ValidateCloseOnOK())
                this.DialogResult = DialogResult.None;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            WelmeBex.IValidateClose validator = this.content as WelmeBex.IValidateClose;
            if (validator != null && !validator.ValidateCloseOnCancel())
                this.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// The form a dialog for the control is owned by; null when the control is on none.
        /// </summary>
        public static Form GetOwnerForm(Control control)
        {
            return control == null ? null : control.FindForm();
        }

        /// <summary>
        /// The host the content control sits in; null when it is not hosted.
        /// </summary>
        public static DialogHost FindHostForm(Control content)
        {
            return content == null ? null : content.FindForm() as DialogHost;
        }

        public static Form FindParentForm(Control content)
        {
            return content == null ? null : content.FindForm();
        }

        /// <summary>
        /// Closes the host of the content without a result.
        /// </summary>
        public static void CloseHostForm(Control content)
        {
            Form host = FindParentForm(content);
            if (host != null)
            {
                host.Close();
            }
        }

        /// <summary>
        /// Closes the host of the content as accepted; the content's own result stays for the
        /// caller to read.
        /// </summary>
        public static void Dismiss(Control content)
        {
            Form host = FindParentForm(content);
            if (host != null)
            {
                host.DialogResult = DialogResult.OK;
                host.Close();
            }
        }
    }
}
