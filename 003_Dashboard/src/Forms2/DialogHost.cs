using System;
using System.Windows.Forms;

namespace Forms2
{
    /// <summary>
    /// A form that hosts a dialog.
    /// </summary>
    public class DialogHost : Form
    {
        private Panel contentPanel;
        private Control content;
        private Control preferenceEditor;

        /// <summary>
        /// Creates a dialog with OK and Cancel buttons.
        /// </summary>
        public DialogHost()
            : this(true)
        {
        }

        /// <summary>
        /// Creates a dialog; without buttons the hosted control closes it by setting DialogResult.
        /// </summary>
        public DialogHost(bool showButtons)
            : this(showButtons ? OverlayMode.OkCancel : OverlayMode.Modal)
        {
        }

        /// <summary>
        /// Creates a dialog shown as the mode says: OkCancel and Dialog get OK and Cancel buttons,
        /// Close and Resizable a Close button, Resizable a sizable frame, Topmost stays on top,
        /// Progress has no control box; the others have no buttons.
        /// </summary>
        public DialogHost(OverlayMode mode)
        {
            FormBorderStyle = mode == OverlayMode.Resizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            MaximizeBox = mode == OverlayMode.Resizable;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = mode == OverlayMode.Topmost;
            ControlBox = mode != OverlayMode.Progress;
            StartPosition = FormStartPosition.CenterParent;
            if (mode != OverlayMode.Resizable)
            {
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
            }
            contentPanel = new Panel();
            contentPanel.AutoSize = mode != OverlayMode.Resizable;
            contentPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            contentPanel.Dock = DockStyle.Fill;
            Controls.Add(contentPanel);
            if (mode == OverlayMode.OkCancel || mode == OverlayMode.Dialog)
            {
                CancelButton = AddButton(WelmeBex.Resources.General.Strings.CancelText, DialogResult.Cancel);
                AcceptButton = AddButton(WelmeBex.Resources.General.Strings.OKText, DialogResult.OK);
            }
            else if (mode == OverlayMode.Close || mode == OverlayMode.Resizable)
            {
                CancelButton = AddButton(WelmeBex.Resources.General.Strings.CloseText, DialogResult.Cancel);
            }
        }

        private FlowLayoutPanel buttonPanel;

        private Button AddButton(string text, DialogResult result)
        {
            if (buttonPanel == null)
            {
                buttonPanel = new FlowLayoutPanel();
                buttonPanel.FlowDirection = FlowDirection.RightToLeft;
                buttonPanel.AutoSize = true;
                buttonPanel.Dock = DockStyle.Bottom;
                Controls.Add(buttonPanel);
            }
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            buttonPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Shows the control in the dialog; a control with display options gives the dialog its
        /// title and icon.
        /// </summary>
        public void SetContent(Control control)
        {
            contentPanel.Controls.Clear();
            content = control;
            if (control == null)
            {
                return;
            }
            contentPanel.MinimumSize = control.Size;
            control.Dock = DockStyle.Fill;
            contentPanel.Controls.Add(control);
            WelmeBex.IHasDisplayOptions options = control as WelmeBex.IHasDisplayOptions;
            if (options != null)
            {
                Text = options.TitleText;
                if (options.Icon != null)
                {
                    Icon = options.Icon;
                }
            }
        }

        /// <summary>
        /// Shows a plug-in's preference editor. The editor belongs to the plug-in, so
        /// ApplyPreferences takes it out again before the dialog is disposed.
        /// </summary>
        public void SetPreferenceEditor(Control editor)
        {
            preferenceEditor = editor;
            SetContent(editor);
        }

        /// <summary>
        /// After OK, validates the preference editor so its controls commit their values; then
        /// takes the editor out of the dialog.
        /// </summary>
        public void ApplyPreferences()
        {
            if (preferenceEditor == null)
            {
                return;
            }
            if (DialogResult == DialogResult.OK)
            {
                ContainerControl container = preferenceEditor as ContainerControl;
                if (container != null)
                {
                    container.ValidateChildren();
                }
            }
            contentPanel.Controls.Remove(preferenceEditor);
            if (ReferenceEquals(content, preferenceEditor))
            {
                content = null;
            }
            preferenceEditor = null;
        }
    }
}
