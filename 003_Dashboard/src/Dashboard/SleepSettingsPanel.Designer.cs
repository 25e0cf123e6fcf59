using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard {
	public class SleepSettingsPanel : UserControl, IApplyResources {
		private IAppContext context;
		private global::Core.ScanModeSettings currentSettings;

		public SleepSettingsPanel()
		{
			InitializeComponent();
			ApplyResourceStrings();
		}

		public global::Core.ScanModeSettings Settings
		{
			get
			{
				return new global::Core.ScanModeSettings(true, chkWakeLog.Checked, radioWakeup5.Checked ? global::Core.WakeDuration.FiveMinutes : global::Core.WakeDuration.TwentyMinutes, currentSettings);
			}
			set
			{
				currentSettings = value;
				if (value != null)
				{
					chkWakeLog.Checked = value.IsWakeSupported() && value.IsWakeEnabled();
					radioWakeup5.Checked = value.GetWakeDuration() == global::Core.WakeDuration.FiveMinutes;
					radioWakeup20.Checked = !radioWakeup5.Checked;
				}
			}
		}

		public void AttachContext(IAppContext appContext)
		{
			this.context = appContext;
		}

		public void ApplyResourceStrings()
		{
			chkWakeLog.Text = Strings.EnabledText;
			lblWakeupDuration.Text = Strings.TimeoutText;
			radioWakeup5.Text = Strings.FiveMinutesText;
			radioWakeup20.Text = Strings.TwentyMinutesText;
			gbWakeup.Text = Strings.SleepTriggerText;
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Initialize resources needed by this control
		/// </summary>
		private void InitializeComponent()
		{
            this.gbWakeup = new System.Windows.Forms.GroupBox();
            this.tableLayoutTriggerOptions = new System.Windows.Forms.TableLayoutPanel();
            this.chkWakeLog = new System.Windows.Forms.CheckBox();
            this.lblWakeupDuration = new System.Windows.Forms.Label();
            this.radioWakeup5 = new System.Windows.Forms.RadioButton();
            this.radioWakeup20 = new System.Windows.Forms.RadioButton();
            this.gbWakeup.SuspendLayout();
            this.tableLayoutTriggerOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWakeup
            // 
            this.gbWakeup.Controls.Add(this.tableLayoutTriggerOptions);
            this.gbWakeup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWakeup.Location = new System.Drawing.Point(0, 0);
            this.gbWakeup.Margin = new System.Windows.Forms.Padding(4);
            this.gbWakeup.Name = "gbWakeup";
            this.gbWakeup.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gbWakeup.Size = new System.Drawing.Size(452, 228);
            this.gbWakeup.TabIndex = 2;
            this.gbWakeup.TabStop = false;
            this.gbWakeup.Text = "Wake-Up Trigger";
            // 
            // tableLayoutTriggerOptions
            // 
            this.tableLayoutTriggerOptions.ColumnCount = 2;
            this.tableLayoutTriggerOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutTriggerOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 341F));
            this.tableLayoutTriggerOptions.Controls.Add(this.chkWakeLog, 0, 0);
            this.tableLayoutTriggerOptions.Controls.Add(this.lblWakeupDuration, 0, 1);
            this.tableLayoutTriggerOptions.Controls.Add(this.radioWakeup5, 0, 3);
            this.tableLayoutTriggerOptions.Controls.Add(this.radioWakeup20, 1, 3);
            this.tableLayoutTriggerOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutTriggerOptions.Location = new System.Drawing.Point(8, 20);
            this.tableLayoutTriggerOptions.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutTriggerOptions.Name = "tableLayoutTriggerOptions";
            this.tableLayoutTriggerOptions.RowCount = 4;
            this.tableLayoutTriggerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTriggerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTriggerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTriggerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutTriggerOptions.Size = new System.Drawing.Size(436, 201);
            this.tableLayoutTriggerOptions.TabIndex = 0;
            // 
            // chkWakeLog
            // 
            this.chkWakeLog.AutoSize = true;
            this.tableLayoutTriggerOptions.SetColumnSpan(this.chkWakeLog, 2);
            this.chkWakeLog.Location = new System.Drawing.Point(4, 4);
            this.chkWakeLog.Margin = new System.Windows.Forms.Padding(4);
            this.chkWakeLog.Name = "chkWakeLog";
            this.chkWakeLog.Size = new System.Drawing.Size(65, 17);
            this.chkWakeLog.TabIndex = 0;
            this.chkWakeLog.Text = "Enabled";
            this.chkWakeLog.UseVisualStyleBackColor = true;
            // 
            // lblWakeupDuration
            // 
            this.lblWakeupDuration.AutoSize = true;
            this.tableLayoutTriggerOptions.SetColumnSpan(this.lblWakeupDuration, 2);
            this.lblWakeupDuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWakeupDuration.Location = new System.Drawing.Point(4, 25);
            this.lblWakeupDuration.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWakeupDuration.Name = "lblWakeupDuration";
            this.lblWakeupDuration.Padding = new System.Windows.Forms.Padding(0, 12, 0, 5);
            this.lblWakeupDuration.Size = new System.Drawing.Size(428, 30);
            this.lblWakeupDuration.TabIndex = 1;
            this.lblWakeupDuration.Text = "How long should the program stay awake while a vehicle is connected?";
            // 
            // radioWakeup5
            // 
            this.radioWakeup5.AutoSize = true;
            this.radioWakeup5.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioWakeup5.Location = new System.Drawing.Point(4, 59);
            this.radioWakeup5.Margin = new System.Windows.Forms.Padding(4);
            this.radioWakeup5.Name = "radioWakeup5";
            this.radioWakeup5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radioWakeup5.Size = new System.Drawing.Size(76, 17);
            this.radioWakeup5.TabIndex = 2;
            this.radioWakeup5.TabStop = true;
            this.radioWakeup5.Text = "5 Minutes";
            this.radioWakeup5.UseVisualStyleBackColor = true;
            // 
            // radioWakeup20
            // 
            this.radioWakeup20.AutoSize = true;
            this.radioWakeup20.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioWakeup20.Location = new System.Drawing.Point(88, 59);
            this.radioWakeup20.Margin = new System.Windows.Forms.Padding(4);
            this.radioWakeup20.Name = "radioWakeup20";
            this.radioWakeup20.Size = new System.Drawing.Size(344, 17);
            this.radioWakeup20.TabIndex = 3;
            this.radioWakeup20.TabStop = true;
            this.radioWakeup20.Text = "20 Minutes";
            this.radioWakeup20.UseVisualStyleBackColor = true;
            // 
            // SleepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbWakeup);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SleepControl";
            this.Size = new System.Drawing.Size(452, 228);
            this.gbWakeup.ResumeLayout(false);
            this.tableLayoutTriggerOptions.ResumeLayout(false);
            this.tableLayoutTriggerOptions.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        private System.Windows.Forms.GroupBox gbWakeup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutTriggerOptions;
        private System.Windows.Forms.CheckBox chkWakeLog;
        private System.Windows.Forms.Label lblWakeupDuration;
        private System.Windows.Forms.RadioButton radioWakeup5;
        private System.Windows.Forms.RadioButton radioWakeup20;
	}
}
