/*
 * Shows a vehicle scan's progress as a message, a detail line and a progress bar. ReportProgress
 * moves calls from other threads onto the UI thread, then fills the labels and sets the bar. The
 * title is read from StringTable, and no icon is given.
 */
using Annotations;
using System.ComponentModel;
using System.Windows.Forms;

namespace Contacts
{
    public partial class ProgressPanel : UserControl, WelmeBex.IHasDisplayOptions
    {
        public ProgressPanel()
        {
            InitializeComponent();
        }

        public string TitleText
        {
            get
            {
                return (string)StringTable.GetText9302Len48();
            }
        }

        public System.Drawing.Icon Icon
        {
            get
            {
                return null;
            }
        }

        IContainer components;
        TableLayoutPanel mainLayoutPanel;
        Label messageLabel;
        ProgressBar progressBar;
        TableLayoutPanel statusLayoutPanel;
        Label statusLabel;
        Label detailLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// Shows a step of a vehicle scan: its message, what it is doing now, and how far the
        /// scan has got. Callable from the scan's thread.
        /// </summary>
        public void ReportProgress(Vehicles.ScanProgress progress)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call without waiting, and the return keeps this thread
                // from touching the controls.
                BeginInvoke(new System.Action<Vehicles.ScanProgress>(ReportProgress), progress);
                return;
            }
            // A null message or detail clears the label instead of leaving old text.
            messageLabel.Text = progress.Message ?? string.Empty;
            detailLabel.Text = progress.Detail ?? string.Empty;
            // A negative percent means progress is unknown, so the bar animates instead of showing
            // a value.
            if (progress.Percent < 0)
            {
                progressBar.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                progressBar.Style = ProgressBarStyle.Continuous;
                // Values above 100 are capped, so 130 shows as 100.
                progressBar.Value = System.Math.Min(100, progress.Percent);
            }
        }
    }
}
