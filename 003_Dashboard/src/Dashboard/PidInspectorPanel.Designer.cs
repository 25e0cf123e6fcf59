using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
	public class PidInspectorPanel : UserControl, IHasDisplayOptions, IApplyResources
	{
		private IAppContext context;

		public PidInspectorPanel()
		{
			InitializeComponent();
			ApplyResourceStrings();
		}

		public void ApplyResourceStrings()
		{
			tabPage1.Text = Strings.SupportedPidsText;
			tabPage2.Text = Strings.MonitoredPidsText;
			dataGridViewTextBoxColumn2.HeaderText = Strings.DescriptionText;
			dataGridViewTextBoxColumn4.HeaderText = Strings.DescriptionText;
		}

		internal void AttachContext(IAppContext appContext)
		{
			this.context = appContext;
			if (this.context.Obd.GetConnection().IsConnected())
			{
				FillBindingSource(this.context.Obd.GetVehicle().GetSupportedPids(), supportedPidsBindingSource);
			}
			FillBindingSource(this.context.PidMonitor.GetMonitoredPids(), monitoredPidsBindingSource);
			this.context.Obd.GetConnection().AddDataChangedHandler(new EventHandler<global::Core.DataChangedEventArgs>(OnConnectionDataChanged));
			this.context.PidMonitor.AddMonitoredPidsChangedHandler(new EventHandler(OnMonitoredPidsChanged));
			this.Disposed += new EventHandler(OnDisposed);
		}

		private void FillBindingSource(IEnumerable<global::Core.PidCodepoint> pids, BindingSource bindingSource)
		{
			bindingSource.SuspendBinding();
			try
			{
				bindingSource.Clear();
				if (pids != null)
				{
					foreach (global::Core.PidCodepoint pid in pids)
					{
						PidRow row = new PidRow();
						row.PID = pid.GetIdentifier();
						row.Description = global::Core.ValueFormatter.GetDescription(pid);
						bindingSource.Add(row);
					}
				}
			}
			finally
			{
				bindingSource.ResumeBinding();
			}
		}

		private void ShowError(Exception ex)
		{
			this.context.ErrorBanner.DisplayError(ex);
		}

		private void OnConnectionDataChanged(object sender, global::Core.DataChangedEventArgs e)
		{
			if (e.AffectsSupportedPids())
			{
				global::Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(RefreshSupportedPids));
			}
		}

		private void OnMonitoredPidsChanged(object sender, EventArgs e)
		{
			global::Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(RefreshMonitoredPids));
		}

		private void OnDisposed(object sender, EventArgs e)
		{
			this.context.Obd.GetConnection().RemoveDataChangedHandler(new EventHandler<global::Core.DataChangedEventArgs>(OnConnectionDataChanged));
			this.context.PidMonitor.RemoveMonitoredPidsChangedHandler(new EventHandler(OnMonitoredPidsChanged));
		}

		private void RefreshSupportedPids()
		{
			try
			{
				FillBindingSource(this.context.Obd.GetVehicle().GetSupportedPids(), supportedPidsBindingSource);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private void RefreshMonitoredPids()
		{
			try
			{
				FillBindingSource(this.context.PidMonitor.GetMonitoredPids(), monitoredPidsBindingSource);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		public System.Drawing.Icon Icon
		{
			get
			{
				return global::App.Localization.Images.IconImage115;
			}
		}

		public string TitleText
		{
			get
			{
				return Strings.PIDInspectorText;
			}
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
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.supportedPidsDataGridView = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.supportedPidsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.monitoredPidsDataGridView = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.monitoredPidsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.supportedPidsDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.supportedPidsBindingSource)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.monitoredPidsDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monitoredPidsBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1064, 656);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.supportedPidsDataGridView);
			this.tabPage1.Location = new System.Drawing.Point(8, 39);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(1048, 609);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Supported PIDs";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// supportedPidsDataGridView
			// 
			this.supportedPidsDataGridView.AllowUserToAddRows = false;
			this.supportedPidsDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.supportedPidsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.supportedPidsDataGridView.AutoGenerateColumns = false;
			this.supportedPidsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.supportedPidsDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.supportedPidsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.supportedPidsDataGridView.ColumnHeadersHeight = 24;
			this.supportedPidsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
			this.supportedPidsDataGridView.DataSource = this.supportedPidsBindingSource;
			this.supportedPidsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.supportedPidsDataGridView.Location = new System.Drawing.Point(3, 3);
			this.supportedPidsDataGridView.Margin = new System.Windows.Forms.Padding(0);
			this.supportedPidsDataGridView.MultiSelect = false;
			this.supportedPidsDataGridView.Name = "supportedPidsDataGridView";
			this.supportedPidsDataGridView.ReadOnly = true;
			this.supportedPidsDataGridView.RowHeadersVisible = false;
			this.supportedPidsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
			this.supportedPidsDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.supportedPidsDataGridView.RowTemplate.Height = 22;
			this.supportedPidsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.supportedPidsDataGridView.Size = new System.Drawing.Size(1042, 603);
			this.supportedPidsDataGridView.TabIndex = 1;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "PID";
			this.dataGridViewTextBoxColumn1.FillWeight = 1F;
			this.dataGridViewTextBoxColumn1.HeaderText = "PID";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Description";
			this.dataGridViewTextBoxColumn2.FillWeight = 5.076141F;
			this.dataGridViewTextBoxColumn2.HeaderText = "Description";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// supportedPidsBindingSource
			// 
			this.supportedPidsBindingSource.DataSource = typeof(PidRow);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.monitoredPidsDataGridView);
			this.tabPage2.Location = new System.Drawing.Point(8, 39);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(1048, 609);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Monitored PIDs";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// monitoredPidsDataGridView
			// 
			this.monitoredPidsDataGridView.AllowUserToAddRows = false;
			this.monitoredPidsDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.monitoredPidsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.monitoredPidsDataGridView.AutoGenerateColumns = false;
			this.monitoredPidsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.monitoredPidsDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.monitoredPidsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.monitoredPidsDataGridView.ColumnHeadersHeight = 24;
			this.monitoredPidsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
			this.monitoredPidsDataGridView.DataSource = this.monitoredPidsBindingSource;
			this.monitoredPidsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.monitoredPidsDataGridView.Location = new System.Drawing.Point(3, 3);
			this.monitoredPidsDataGridView.Margin = new System.Windows.Forms.Padding(0);
			this.monitoredPidsDataGridView.MultiSelect = false;
			this.monitoredPidsDataGridView.Name = "monitoredPidsDataGridView";
			this.monitoredPidsDataGridView.ReadOnly = true;
			this.monitoredPidsDataGridView.RowHeadersVisible = false;
			this.monitoredPidsDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
			this.monitoredPidsDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.monitoredPidsDataGridView.RowTemplate.Height = 22;
			this.monitoredPidsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.monitoredPidsDataGridView.Size = new System.Drawing.Size(1042, 603);
			this.monitoredPidsDataGridView.TabIndex = 2;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "PID";
			this.dataGridViewTextBoxColumn3.FillWeight = 1F;
			this.dataGridViewTextBoxColumn3.HeaderText = "PID";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn4.DataPropertyName = "Description";
			this.dataGridViewTextBoxColumn4.FillWeight = 5.076141F;
			this.dataGridViewTextBoxColumn4.HeaderText = "Description";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			// 
			// monitoredPidsBindingSource
			// 
			this.monitoredPidsBindingSource.DataSource = typeof(PidRow);
			// 
			// PidControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "PidControl";
			this.Size = new System.Drawing.Size(1064, 656);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.supportedPidsDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.supportedPidsBindingSource)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.monitoredPidsDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monitoredPidsBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.DataGridView supportedPidsDataGridView;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.DataGridView monitoredPidsDataGridView;
		private System.Windows.Forms.BindingSource supportedPidsBindingSource;
		private System.Windows.Forms.BindingSource monitoredPidsBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
	}
}
