using System.ComponentModel;
using System.Windows.Forms;

using Dashboard;

namespace PidSelection
{
    partial class PlotConfigurationPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel LimitsAndSampleRate;
        private TableLayoutPanel tableLayoutPanel1;
        private ValueStepper XMax;
        private Label SampleTimeLabel;
        private Label TimeWindowLabel;
        private ValueStepper SampleTimeFormattedTextBox;
        private PidSelectionControl plotControl;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LimitsAndSampleRate = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SampleTimeLabel = new System.Windows.Forms.Label();
            this.SampleTimeFormattedTextBox = new ValueStepper();
            this.TimeWindowLabel = new System.Windows.Forms.Label();
            this.XMax = new ValueStepper();
            this.plotControl = new PidSelectionControl();
            this.LimitsAndSampleRate.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LimitsAndSampleRate
            // 
            this.LimitsAndSampleRate.ColumnCount = 1;
            this.LimitsAndSampleRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LimitsAndSampleRate.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.LimitsAndSampleRate.Controls.Add(this.plotControl, 0, 1);
            this.LimitsAndSampleRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LimitsAndSampleRate.Location = new System.Drawing.Point(0, 0);
            this.LimitsAndSampleRate.Name = "LimitsAndSampleRate";
            this.LimitsAndSampleRate.RowCount = 2;
            this.LimitsAndSampleRate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LimitsAndSampleRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LimitsAndSampleRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.LimitsAndSampleRate.Size = new System.Drawing.Size(714, 419);
            this.LimitsAndSampleRate.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.SampleTimeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.SampleTimeFormattedTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TimeWindowLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.XMax, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(708, 38);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // SampleTimeLabel
            // 
            this.SampleTimeLabel.AutoSize = true;
            this.SampleTimeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SampleTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SampleTimeLabel.Location = new System.Drawing.Point(3, 0);
            this.SampleTimeLabel.Name = "SampleTimeLabel";
            this.SampleTimeLabel.Size = new System.Drawing.Size(68, 38);
            this.SampleTimeLabel.TabIndex = 0;
            this.SampleTimeLabel.Text = "Sample Time:";
            this.SampleTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SampleTimeFormattedTextBox
            // 
            this.SampleTimeFormattedTextBox.BackColor = System.Drawing.Color.Transparent;
            this.SampleTimeFormattedTextBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.SampleTimeFormattedTextBox.Step = 0.25D;
            this.SampleTimeFormattedTextBox.Location = new System.Drawing.Point(79, 5);
            this.SampleTimeFormattedTextBox.Margin = new System.Windows.Forms.Padding(5);
            this.SampleTimeFormattedTextBox.Maximum = 10D;
            this.SampleTimeFormattedTextBox.Minimum = 0D;
            this.SampleTimeFormattedTextBox.Name = "SampleTimeFormattedTextBox";
            this.SampleTimeFormattedTextBox.Size = new System.Drawing.Size(250, 28);
            this.SampleTimeFormattedTextBox.TabIndex = 1;
            this.SampleTimeFormattedTextBox.Unit = "s";
            this.SampleTimeFormattedTextBox.Value = 1D;
            // 
            // TimeWindowLabel
            // 
            this.TimeWindowLabel.AutoSize = true;
            this.TimeWindowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeWindowLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TimeWindowLabel.Location = new System.Drawing.Point(355, 0);
            this.TimeWindowLabel.Name = "TimeWindowLabel";
            this.TimeWindowLabel.Size = new System.Drawing.Size(72, 38);
            this.TimeWindowLabel.TabIndex = 2;
            this.TimeWindowLabel.Text = "Time Window:";
            this.TimeWindowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // XMax
            // 
            this.XMax.BackColor = System.Drawing.Color.Transparent;
            this.XMax.Dock = System.Windows.Forms.DockStyle.Left;
            this.XMax.Step = 10D;
            this.XMax.Location = new System.Drawing.Point(435, 5);
            this.XMax.Margin = new System.Windows.Forms.Padding(5);
            this.XMax.Maximum = 1400D;
            this.XMax.Minimum = 10D;
            this.XMax.Name = "XMax";
            this.XMax.Size = new System.Drawing.Size(250, 28);
            this.XMax.TabIndex = 3;
            this.XMax.Unit = "s";
            this.XMax.Value = 30D;
            // 
            // plotControl
            // 
            this.plotControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotControl.Location = new System.Drawing.Point(3, 42);
            this.plotControl.Name = "plotControl";
            this.plotControl.Size = new System.Drawing.Size(708, 374);
            this.plotControl.TabIndex = 6;
            // 
            // PausedPIDPlotLimitsAndSampleRateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LimitsAndSampleRate);
            this.Name = "PausedPIDPlotLimitsAndSampleRateControl";
            this.Size = new System.Drawing.Size(714, 419);
            this.LimitsAndSampleRate.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
