using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex;

namespace Forms2
{
    /// <summary>
    /// The content of a dialog that shows the progress of a long operation: a message above a
    /// progress bar, under the title the hosting dialog shows.
    /// </summary>
    public class ProgressDialog : UserControl, IHasDisplayOptions
    {
        private readonly Label messageLabel;
        private readonly ProgressBar progressBar;

        public ProgressDialog()
        {
            messageLabel = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleLeft };
            progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 23 };
            Padding = new Padding(12);
            Size = new Size(360, 96);
            Controls.Add(progressBar);
            Controls.Add(messageLabel);
        }

        public string TitleText { get; set; }

        public Icon Icon
        {
            get { return null; }
        }

        public string Message
        {
            get { return messageLabel.Text; }
            set { messageLabel.Text = value; }
        }

        public int Minimum
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; }
        }

        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public int Value
        {
            get { return progressBar.Value; }
            set { progressBar.Value = value; }
        }
    }
}
