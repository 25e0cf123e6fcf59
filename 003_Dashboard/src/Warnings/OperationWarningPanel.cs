using System;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex.Resources.General;

namespace Warnings
{
    /// <summary>
    /// Warns before a function that affects the vehicle's operation. The user answers Yes or No
    /// (the answer closes the dialog that hosts the panel) and may choose not to see the warning
    /// again, where that choice is offered.
    /// </summary>
    public class OperationWarningPanel : UserControl
    {
        private readonly Label messageLabel = new Label();
        private readonly CheckBox doNotShowAgainCheckBox = new CheckBox();

        public OperationWarningPanel()
        {
            Size = new Size(420, 160);
            messageLabel.Dock = DockStyle.Fill;
            doNotShowAgainCheckBox.Dock = DockStyle.Bottom;
            doNotShowAgainCheckBox.Text = Strings.DoNotDisplayMessageAgainText;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.AutoSize = true;
            Button noButton = new Button();
            noButton.Text = Strings.CancelText;
            noButton.AutoSize = true;
            noButton.DialogResult = DialogResult.No;
            Button yesButton = new Button();
            yesButton.Text = Strings.ContinueText;
            yesButton.AutoSize = true;
            yesButton.DialogResult = DialogResult.Yes;
            buttons.Controls.Add(noButton);
            buttons.Controls.Add(yesButton);

            Controls.Add(messageLabel);
            Controls.Add(doNotShowAgainCheckBox);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Shows the message with its line breaks ({NL}) and the program's title in {0}.
        /// </summary>
        public void SetMessage(string message)
        {
            messageLabel.Text = string.Format(message.Replace("{NL}", Environment.NewLine), Dashboard.MainForm.AppTitle);
        }

        /// <summary>
        /// Offers or withholds the choice not to show the warning again.
        /// </summary>
        public void SetOptionEnabled(bool enabled)
        {
            doNotShowAgainCheckBox.Enabled = enabled;
            if (!enabled)
            {
                doNotShowAgainCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Whether the warning is to be shown next time.
        /// </summary>
        public bool IsWarningEnabled()
        {
            return !doNotShowAgainCheckBox.Checked;
        }
    }
}
