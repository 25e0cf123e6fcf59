/*
 * Lists PIDs with their update rates, shown as a priority, in a grid bound through bsPids, and
 * lets the user change a rate, restore default rates or sort by column. BindHost must run before
 * any handler, since every handler reaches the host through m_MonitoringSystem. BindHost
 * subscribes to collection changes and then fills the grid. ChangePriority and OnSelectDefaults
 * only write to the collections manager. Grid rows change when a collection-changed event reaches
 * OnPidUpdated, which moves the work onto the UI thread and rewrites the matching row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using WelmeBex.OBD2;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
	public partial class ProcessListControl : UserControl, IConfigurable, IApplyResources
	{
		/// <summary>
		/// Stays null until BindHost runs, so HandleException and the toolbar handlers fail if they
		/// fire before then.
		/// </summary>
		private IAppContext m_MonitoringSystem;
		private DataGridView dgPids;
		private BindingSource bsPids;
		private System.ComponentModel.IContainer components;
		private DataGridViewTextBoxColumn colPid;
		private DataGridViewTextBoxColumn colDescription;
		private DataGridViewTextBoxColumn colUpdateRate;
		private ToolStripContainer tsContainer;
		private ToolStrip tsPidControl;
		private ToolStripButton tsbDefaults;
		private ToolStripSeparator tsSep1;
		private ToolStripButton tsbOpen;
		private ToolStripButton tsbSave;
		private ToolStripButton tsbSetPriority;
		private ToolStripSeparator toolStripSeparator1;

		/// <summary>
		/// Neither the constructor nor BindHost calls OnSort, so rows keep database order until the
		/// first header click.
		/// </summary>
		private SortMethod m_SortMethod = SortMethod.UpdateRate;
		private bool m_Ascending = true;

		public ProcessListControl()
		{
			InitializeComponent();

			ApplyResourceStrings();
		}

		#region IConfigurable
		public void Configure(Skin skin)
		{
			this.BackColor = ((ColorTableBase)skin).MiddleColor;
            foreach (Control c in this.Controls)
            {
                ThemeManager.ApplyToControl(c, skin, false);
            }
		}
		#endregion

		#region Public Methods

		public void BindHost(IAppContext MonitoringSystem)
		{
			m_MonitoringSystem = MonitoringSystem;

			m_MonitoringSystem.PidMonitor.GetCollectionsManager().AddCollectionChangedHandler(new EventHandler<HostEvents.CollectionChangedEventArgs>(OnPidUpdated));

			// Suspends binding so the grid is not refreshed once per added row; the finally block
			// resumes it even if enumeration throws.
			bsPids.SuspendBinding();
			try
			{
				foreach (Core.PidCodepoint p in MonitoringSystem.Obd.GetPidDatabase().GetPidInformation())
				{
					if (!Core.EcuSelectionModel.IsUndefined(p))
					{
						// The rate is read once here; later changes arrive only through
						// OnPidUpdated.
						bsPids.Add(new PidRateEntry(p, m_MonitoringSystem.PidMonitor.GetCollectionsManager().GetUpdateRate(p)));
					}
				}
			}
			finally
			{
				bsPids.ResumeBinding();
			}
		}

		public void ApplyResourceStrings()
		{
			colPid.HeaderText = Strings.PidText;
			colDescription.HeaderText = Strings.DescriptionText;
			colUpdateRate.HeaderText = Strings.PriorityText;
			tsbOpen.Text = Strings.OpenText;
			tsbSave.Text = Strings.SaveText;
			tsbSetPriority.Text = Strings.SetPriorityText;
			tsbDefaults.Text = Strings.SelectDefaultsText;
		}
		#endregion

		#region Private Methods
		private void HandleException(Exception ex)
		{
			m_MonitoringSystem.ErrorBanner.DisplayError(ex);
		}

		private void ChangePriority(PidRateEntry p)
		{
			if (p != null)
			{
                using (Forms2.DialogHost dlg = new Forms2.DialogHost())
                {
					// The dialog starts at the row's current rate; closing it with any result
					// other than OK changes nothing.
					PollingRateDialog pp = new PollingRateDialog(p.GetPid(), p.UpdateRate);
					dlg.SetContent(pp);

					// if the dialog result is OK, then we need to update the selected PidInfo
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						// Only the manager is updated here; the grid row follows when the
						// collection-changed event arrives.
						m_MonitoringSystem.PidMonitor.GetCollectionsManager().SetUpdateRate(p.GetPid(), pp.Value);
					}
				}
			}
		}

		/// <summary>
		/// Exchange sort in place over bsPids.List: each slot i is compared with every later slot
		/// and swapped when out of order, so slot i ends holding the first entry in the chosen
		/// order. del is the main key and del2 breaks ties. Example, ascending by rate with rates
		/// 5,3,3: i=0,j=1 swaps to 3,5,3; i=0,j=2 ties, so del2 decides; then i=1,j=2 swaps 5 with
		/// 3.
		/// </summary>
		private void OnSort()
		{
			try
			{
				EntryComparison del;
				EntryComparison del2;

				switch (m_SortMethod)
				{
					case SortMethod.PID:
						del = new EntryComparison(PidRateEntry.CompareByPidType);
						del2 = new EntryComparison(PidRateEntry.CompareByUpdateRate);
						break;

					case SortMethod.UpdateRate:
						del = new EntryComparison(PidRateEntry.CompareByUpdateRate);
						del2 = new EntryComparison(PidRateEntry.CompareByPidType);
						break;

					case SortMethod.Description:
						del = new EntryComparison(PidRateEntry.CompareByName);
						del2 = new EntryComparison(PidRateEntry.CompareByPidType);
						break;

					// Any other sort method leaves the order unchanged.
					default:
						return;
				}

				bsPids.SuspendBinding();

				int count = bsPids.List.Count;
				for (int i = 0; i < count; i++)
				{
					for (int j = i + 1; j < count; j++)
					{
						// Both entries are read again on every pass, because a swap in an earlier
						// pass may have replaced slot i.
						PidRateEntry first = (PidRateEntry)bsPids.List[i];
						PidRateEntry second = (PidRateEntry)bsPids.List[j];
						int result = del(first, second);

						bool swap;
						if (m_Ascending)
						{
							swap = (result > 0) || (result == 0 && del2(first, second) > 0);
						}
						else
						{
							// Descending mirrors the ascending test, so the tie-break by del2 is
							// reversed as well.
							swap = (result < 0) || (result == 0 && del2(first, second) < 0);
						}

						if (swap)
						{
							bsPids.List[j] = first;
							bsPids.List[i] = second;
						}
					}
				}
			}
			finally
			{
				bsPids.ResumeBinding();
			}
		}

		private void UpdateDataGridViewPidList(Core.PidCodepoint pid, uint updateRate)
		{
			// Linear scan; the break after the first match means only one row per PID is
			// refreshed.
			foreach (object o in bsPids)
			{
				if (o is PidRateEntry)
				{
					PidRateEntry dgPid = ((PidRateEntry)o);

					if (dgPid.GetPid() == pid)
					{
						// OnPidUpdated runs this on the UI thread, where the list is filled and
						// sorted, so the index still names this row when the delegate refreshes it.
						int index = bsPids.IndexOf(o);

						// Already on the UI thread, the row update and ResetItem run at once.
						Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(delegate
						{
							try
							{
								dgPid.UpdateRate = updateRate;
								// ResetItem redraws just this row instead of rebinding the whole
								// list.
								bsPids.ResetItem(index);
							}
							catch (Exception ex)
							{
								HandleException(ex);
							}
						}));
						break;
					}
				}
			}

		}

		/// <summary>
		/// Every access to bsPids is moved onto the UI thread through InvokeOnUi; exceptions go to
		/// the error banner instead of escaping the event.
		/// </summary>
		private void OnPidUpdated(object sender, HostEvents.CollectionChangedEventArgs e)
		{
			Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(delegate
			{
				try
				{
					UpdateDataGridViewPidList(e.GetPid(), e.GetUpdateRate());
				}
				catch (Exception ex)
				{
					HandleException(ex);
				}
			}));
		}

		private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Double-clicking a header gives RowIndex -1, which opens no dialog.
				if (e.RowIndex >= 0)
				{
					ChangePriority(bsPids[e.RowIndex] as PidRateEntry);
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void OnSelectDefaults(object sender, EventArgs e)
		{
			try
			{
				// The grid is not touched here; rows change as the manager raises
				// collection-changed events.
				m_MonitoringSystem.PidMonitor.GetCollectionsManager().SelectDefaultPidValues();
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void OnOpen(object sender, EventArgs e)
		{
		}

		private void OnSave(object sender, EventArgs e)
		{
		}

		private void OnSetPriority(object sender, EventArgs e)
		{
			try
			{
				// With MultiSelect off and FullRowSelect on, the first selected cell identifies
				// the one selected row.
				if (dgPids.SelectedCells.Count > 0)
				{
					int index = dgPids.SelectedCells[0].RowIndex;

					if (index >= 0)
					{
						ChangePriority(bsPids[index] as PidRateEntry);
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		/// <summary>
		/// Handler for DataGridView selection change event. Enables or disables
		/// the set priority toolstrip button based on the presence of selection.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgPids_SelectionChanged(object sender, System.EventArgs e)
		{
			try
			{
				tsbSetPriority.Enabled = (dgPids.SelectedCells.Count > 0);
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void dgPids_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// The indexes follow the order of the Columns.AddRange call: 0 is PID, 1 is
				// description, 2 is update rate. Clicking the active column flips the direction.
				// Clicking another column switches the key but keeps m_Ascending, so a descending
				// sort stays descending.
				switch (e.ColumnIndex)
				{
					case 0:
						if (m_SortMethod == SortMethod.PID)
						{
							m_Ascending = !m_Ascending;
						}
						else
						{
							m_SortMethod = SortMethod.PID;
						}

						OnSort();
						break;

					case 1:
						if (m_SortMethod == SortMethod.Description)
						{
							m_Ascending = !m_Ascending;
						}
						else
						{
							m_SortMethod = SortMethod.Description;
						}
						OnSort();
						break;

					case 2:
						if (m_SortMethod == SortMethod.UpdateRate)
						{
							m_Ascending = !m_Ascending;
						}
						else
						{
							m_SortMethod = SortMethod.UpdateRate;
						}
						OnSort();
						break;
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns bsPids, so disposing it also releases the binding source.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.tsContainer = new System.Windows.Forms.ToolStripContainer();
            this.dgPids = new System.Windows.Forms.DataGridView();
            this.colPid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUpdateRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsPids = new System.Windows.Forms.BindingSource(this.components);
            this.tsPidControl = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSetPriority = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDefaults = new System.Windows.Forms.ToolStripButton();
            this.tsContainer.ContentPanel.SuspendLayout();
            this.tsContainer.TopToolStripPanel.SuspendLayout();
            this.tsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPids)).BeginInit();
            this.tsPidControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsContainer
            // 
            // 
            // tsContainer.ContentPanel
            // 
            this.tsContainer.ContentPanel.Controls.Add(this.dgPids);
            this.tsContainer.ContentPanel.Size = new System.Drawing.Size(742, 267);
            this.tsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsContainer.Location = new System.Drawing.Point(0, 0);
            this.tsContainer.Name = "tsContainer";
            this.tsContainer.Size = new System.Drawing.Size(742, 306);
            this.tsContainer.TabIndex = 2;
            // 
            // tsContainer.TopToolStripPanel
            // 
            this.tsContainer.TopToolStripPanel.Controls.Add(this.tsPidControl);
            // 
            // dgPids
            // 
            this.dgPids.AllowUserToAddRows = false;
            this.dgPids.AllowUserToDeleteRows = false;
            this.dgPids.AutoGenerateColumns = false;
            this.dgPids.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPids.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("HeaderFont", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPids.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgPids.ColumnHeadersHeight = 26;
            this.dgPids.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPid,
            this.colDescription,
            this.colUpdateRate});
            this.dgPids.DataSource = this.bsPids;
            this.dgPids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPids.Location = new System.Drawing.Point(0, 0);
            this.dgPids.Margin = new System.Windows.Forms.Padding(0);
            this.dgPids.MultiSelect = false;
            this.dgPids.Name = "dgPids";
            this.dgPids.ReadOnly = true;
            this.dgPids.RowHeadersVisible = false;
            this.dgPids.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgPids.RowTemplate.Height = 28;
            this.dgPids.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPids.Size = new System.Drawing.Size(742, 267);
            this.dgPids.TabIndex = 0;
            this.dgPids.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClick);
            this.dgPids.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgPids_ColumnHeaderMouseClick);
            this.dgPids.SelectionChanged += new System.EventHandler(this.dgPids_SelectionChanged);
            // 
            // colPid
            // 
            this.colPid.DataPropertyName = "PIDNumber";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPid.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPid.FillWeight = 22F;
            this.colPid.HeaderText = "PID";
            this.colPid.Name = "colPid";
            this.colPid.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Name";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDescription.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "Description";
            this.colDescription.ReadOnly = true;
            // 
            // colUpdateRate
            // 
            this.colUpdateRate.DataPropertyName = "UpdateRate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colUpdateRate.DefaultCellStyle = dataGridViewCellStyle4;
            this.colUpdateRate.FillWeight = 26F;
            this.colUpdateRate.HeaderText = "Priority (1-100)";
            this.colUpdateRate.Name = "UpdateRate";
            this.colUpdateRate.ReadOnly = true;
            // 
            // bsPids
            // 
            this.bsPids.DataSource = typeof(PidRateEntry);
            // 
            // tsPidControl
            // 
            this.tsPidControl.Dock = System.Windows.Forms.DockStyle.None;
            this.tsPidControl.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsPidControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbSave,
            this.tsSep1,
            this.tsbSetPriority,
            this.toolStripSeparator1,
            this.tsbDefaults});
            this.tsPidControl.Location = new System.Drawing.Point(0, 0);
            this.tsPidControl.Name = "tsPidControl";
            this.tsPidControl.Size = new System.Drawing.Size(742, 39);
            this.tsPidControl.Stretch = true;
            this.tsPidControl.TabIndex = 0;
            // 
            // tsbOpen
            // 
            this.tsbOpen.Image = global::App.Localization.Images.BitmapImage108;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(72, 36);
            this.tsbOpen.Text = "Open";
            this.tsbOpen.Visible = false;
            this.tsbOpen.Click += new System.EventHandler(this.OnOpen);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::App.Localization.Images.BitmapImage147;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(67, 36);
            this.tsbSave.Text = "Save";
            this.tsbSave.Visible = false;
            this.tsbSave.Click += new System.EventHandler(this.OnSave);
            // 
            // tsSep1
            // 
            this.tsSep1.Name = "tsSep1";
            this.tsSep1.Size = new System.Drawing.Size(6, 39);
            this.tsSep1.Visible = false;
            // 
            // tsbSetPriority
            // 
            this.tsbSetPriority.Image = global::App.Localization.Images.BitmapImage152;
            this.tsbSetPriority.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetPriority.Name = "tsbSetPriority";
            this.tsbSetPriority.Size = new System.Drawing.Size(100, 36);
            this.tsbSetPriority.Text = "Set Priority";
            this.tsbSetPriority.Click += new System.EventHandler(this.OnSetPriority);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbDefaults
            // 
            this.tsbDefaults.Image = global::App.Localization.Images.BitmapImage150;
            this.tsbDefaults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDefaults.Name = "tsbDefaults";
            this.tsbDefaults.Size = new System.Drawing.Size(120, 36);
            this.tsbDefaults.Text = "Use Defaults";
            this.tsbDefaults.Click += new System.EventHandler(this.OnSelectDefaults);
            // 
            // ProcessListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsContainer);
            this.Name = "UpdatedPidList";
            this.Size = new System.Drawing.Size(742, 306);
            this.tsContainer.ContentPanel.ResumeLayout(false);
            this.tsContainer.TopToolStripPanel.ResumeLayout(false);
            this.tsContainer.TopToolStripPanel.PerformLayout();
            this.tsContainer.ResumeLayout(false);
            this.tsContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPids)).EndInit();
            this.tsPidControl.ResumeLayout(false);
            this.tsPidControl.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// None is never assigned by this class; OnSort treats it as leaving the order as it is.
		/// </summary>
		private enum SortMethod
		{
			None = 0,
			PID = 1,
			UpdateRate = 2,
			Description = 3
		}
	}
}
