using Core;
using Dispatch;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System;
using System.Windows.Forms;

namespace Dashboard
{
	public class DeviceSelectionControl : UserControl, IApplyResources
	{
        private IAppContext app;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.BindingSource bindingSource;
		private System.Windows.Forms.GroupBox devicesGroupBox;
		private System.Windows.Forms.DataGridViewCheckBoxColumn selectedColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn serialNumberColumn;
		public DeviceSelectionControl()
		{
			InitializeComponent();
			ApplyResourceStrings();
		}
		public void AttachController(IAppContext context)
		{
			this.app = context;
			this.app.Menu.DeviceChanged +=new EventHandler(OnDeviceChanged);
			try
			{
				LoadDevices();
			}
			catch (Exception exc)
			{
				ShowError(exc);
			}
		}
		public void ApplyResourceStrings()
		{
			selectedColumn.HeaderText = WelmeBex.Resources.General.Strings.SelectedText;
			descriptionColumn.HeaderText = WelmeBex.Resources.General.Strings.DescriptionText;
			serialNumberColumn.HeaderText = WelmeBex.Resources.General.Strings.SerialNumberText;
			devicesGroupBox.Text = WelmeBex.Resources.General.Strings.DevicesText;
		}
		private void LoadDevices()
		{
			System.Collections.Generic.IList<Device> devices = this.app.Obd.SupportedDevices();
			bindingSource.SuspendBinding();
			try
			{
				bindingSource.Clear();
				foreach (Device dev in devices)
				{
					bool selected =dev.GetSerialNumber() == this.app.Toolbar.General.Options.GetDevice().GetSerialNumber();
					DeviceRow device = new DeviceRow(dev);
					if (!selected && devices.Count == 1)
					{
						selected = true;
						this.app.Toolbar.General.Options = new DeviceSelection.SelectedDevice(dev);
					}
					device.Selected = selected;
					bindingSource.Add(device);
				}
			}
			finally
			{
				bindingSource.ResumeBinding();
			}
		}
		private void ShowError(Exception exc)
		{
			this.app.ErrorBanner.DisplayError(exc);
		}
		private void OnDeviceChanged(object sender, EventArgs e)
		{
			UiDispatcher.RunInBackground(new MethodInvoker(ReloadAfterDelay));
		}
		private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.ColumnIndex == selectedColumn.Index && e.RowIndex >= 0)
				{
					bindingSource.SuspendBinding();
					try
					{
						this.app.Toolbar.General.Options = new DeviceSelection.SelectedDevice(((DeviceRow)bindingSource[e.RowIndex]).Device);
						// Because we are binding to a list of rows, we have to choose which is in focus ourselves.
						for (int i = 0; i < dataGridView.Rows.Count; ++i)
						{
							bool iSSelected = false;
							if (i == e.RowIndex) iSSelected = true;
							((DeviceRow)dataGridView.Rows[i].DataBoundItem).Selected = iSSelected;
						}
					}
					finally
					{
						bindingSource.ResumeBinding();
					}
					dataGridView.Refresh();
				}
			}
			catch (Exception exc)
			{
				ShowError(exc);
			}

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.selectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.devicesGroupBox = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.devicesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectedColumn,
            this.descriptionColumn,
            this.serialNumberColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(8, 21);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "mDataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 30;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(492, 230);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellContentClick);
            this.dataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellContentClick);
            // 
            // selectedColumn
            // 
            this.selectedColumn.DataPropertyName = "Selected";
            this.selectedColumn.FillWeight = 1F;
            this.selectedColumn.HeaderText = "Selected";
            this.selectedColumn.MinimumWidth = 75;
            this.selectedColumn.Name = "cZf";
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.DataPropertyName = "Description";
            this.descriptionColumn.FillWeight = 92.8934F;
            this.descriptionColumn.HeaderText = "Description";
            this.descriptionColumn.Name = "cZg";
            this.descriptionColumn.ReadOnly = true;
            // 
            // serialNumberColumn
            // 
            this.serialNumberColumn.DataPropertyName = "SerialNumber";
            this.serialNumberColumn.FillWeight = 92.8934F;
            this.serialNumberColumn.HeaderText = "Serial Number";
            this.serialNumberColumn.Name = "cZh";
            this.serialNumberColumn.ReadOnly = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(DeviceRow);
            // 
            // devicesGroupBox
            // 
            this.devicesGroupBox.Controls.Add(this.dataGridView);
            this.devicesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.devicesGroupBox.Name = "groupBox1";
            this.devicesGroupBox.Padding = new System.Windows.Forms.Padding(8);
            this.devicesGroupBox.Size = new System.Drawing.Size(508, 259);
            this.devicesGroupBox.TabIndex = 1;
            this.devicesGroupBox.TabStop = false;
            this.devicesGroupBox.Text = "Devices";
            // 
            // DeviceSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.devicesGroupBox);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "OBDInformation";
            this.Size = new System.Drawing.Size(508, 259);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.devicesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		private void ReloadAfterDelay()
		{
			System.Threading.Thread.Sleep(4000);
			UiDispatcher.InvokeOnUi(this, new MethodInvoker(ReloadDevices));
		}
		private void ReloadDevices()
		{
			try
			{
				LoadDevices();
			}
			catch (Exception exc)
			{
				this.app.ErrorBanner.DisplayError(exc);
			}
		}
    }
    internal class DeviceRow
    {
        private bool selected;
        private Device device;
        public DeviceRow(Device aDevice)
        {
            this.Device = aDevice;
            this.Selected = false;
        }
        internal Device Device
        {
            get { return this.device; }
            private set { this.device = value; }
        }
        public Boolean Selected
        {
            get { return this.selected; }
            set { this.selected = value; }
        }
        public String Description
        {
            get { return this.Device.GetDescription(); }
        }
        public String SerialNumber
        {
            get { return this.Device.GetSerialNumber(); }
        }
    }
}
