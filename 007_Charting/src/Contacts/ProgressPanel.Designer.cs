using System.Windows.Forms;

namespace Contacts
{
    public partial class ProgressPanel
    {
        private void InitializeComponent()
        {
            this.mainLayoutPanel = new TableLayoutPanel();
            this.messageLabel = new Label();
            this.progressBar = new ProgressBar();
            this.statusLayoutPanel = new TableLayoutPanel();
            this.statusLabel = new Label();
            this.detailLabel = new Label();
            this.mainLayoutPanel.SuspendLayout();
            this.statusLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // mainLayoutPanel: the message, the bar, then the status line
            //
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainLayoutPanel.Controls.Add(this.messageLabel, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.progressBar, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.statusLayoutPanel, 0, 2);
            this.mainLayoutPanel.Dock = DockStyle.Fill;
            this.mainLayoutPanel.RowCount = 3;
            this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.messageLabel.AutoSize = true;
            this.progressBar.Dock = DockStyle.Fill;
            this.progressBar.Style = ProgressBarStyle.Marquee;
            //
            // statusLayoutPanel
            //
            this.statusLayoutPanel.ColumnCount = 2;
            this.statusLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.statusLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.statusLayoutPanel.Controls.Add(this.statusLabel, 0, 0);
            this.statusLayoutPanel.Controls.Add(this.detailLabel, 1, 0);
            this.statusLayoutPanel.Dock = DockStyle.Fill;
            this.statusLayoutPanel.RowCount = 1;
            this.statusLabel.AutoSize = true;
            this.detailLabel.AutoSize = true;
            //
            // ProgressPanel
            //
            this.Controls.Add(this.mainLayoutPanel);
            this.Name = "ProgressPanel";
            this.Size = new System.Drawing.Size(350, 100);
            this.statusLayoutPanel.ResumeLayout(false);
            this.statusLayoutPanel.PerformLayout();
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
