using System;
using System.Drawing;
using System.Windows.Forms;

namespace Notices
{
    /// <summary>
    /// The notice shown while a vehicle loads: its text over a running progress bar, in a small
    /// window without buttons that its owner hides and disposes once loading ends.
    /// </summary>
    public class LoadingNotice
    {
        private string text;

        public LoadingNotice(string text)
        {
            this.text = text;
        }

        public Form CreateForm()
        {
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ClientSize = new Size(320, 80);
            form.Text = text;

            Label label = new Label();
            label.Text = text;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;

            ProgressBar progress = new ProgressBar();
            progress.Style = ProgressBarStyle.Marquee;
            progress.Dock = DockStyle.Bottom;

            form.Controls.Add(label);
            form.Controls.Add(progress);
            return form;
        }
    }
}
