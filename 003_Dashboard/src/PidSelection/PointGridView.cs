using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dashboard;
using Dispatch;

namespace PidSelection
{
	public partial class PointGridView : UserControl
	{
		private IAppContext context;
		private GaugePage settings;
		private int digits;
		private ColorBands bands;
		private bool active;
		private System.ComponentModel.IContainer components;
		private global::Grids.DoubleBufferedGrid grid;
		private TableLayoutPanel axisPanel;
		private VerticalLabel topLabel;
		private VerticalLabel sideLabel;
		private TableLayoutPanel outerPanel;
		private VerticalLabel titleLabel;
		private Core.StorageDocument units;
		private Charting.AxisKind axis;
		private HostEvents.DataMapping xMapping;
		private HostEvents.DataMapping yMapping;
		private HostEvents.DataMapping zMapping;
		private Charting.ScaledTable table;

		public PointGridView()
		{
			this.digits = 3;
			this.units = Core.StorageDocument.GetDefaultUnits();
			this.axis = Charting.AxisKind.Average;
			this.InitializeComponent();
		}

		/// <summary>
		/// Gets or sets the table definition.
		/// </summary>
		/// <value>
		/// The table definition.
		/// </value>
		public GaugePage Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				// The table definition cannot be replaced while this view is active and a log is
				// recording or playing back, because that would rebuild the grid under incoming
				// points.
				if (this.IsBound)
				{
					throw new InvalidOperationException(App.PayloadLoader.LoggingActiveMessage());
				}
				this.settings = value;
				// The top label maps to the row (y) axis and the middle label to the column (x)
				// axis; UpdateLabels and OnDataReceived rely on this same pairing.
				this.yMapping = this.settings.TopLabel;
				this.xMapping = this.settings.MiddleLabel;
				this.zMapping = this.settings.BottomLabel;
				this.bands = this.settings.Bands;
				this.digits = this.settings.DigitCount;
				this.axis = this.settings.Style;
				// The handler is detached from the old table before a new one is made, so updates
				// from a discarded table do not reach this grid.
				if (this.table != null)
				{
					this.table.GetData().TablePointUpdated -= this.OnTablePointUpdated;
				}
				// The secondary range is passed first and the primary range second; BuildTable
				// takes columns from the table's data values and rows from its row data.
				this.table = new Charting.ScaledTable(this.settings.SecondaryRange, this.settings.PrimaryRange);
				this.table.GetData().TablePointUpdated += this.OnTablePointUpdated;
				// The grid must be rebuilt before any point can be drawn, since UpdateCell indexes
				// existing rows and columns.
				this.BuildTable();
				this.UpdateLabels();
			}
		}

		public Charting.AxisKind Axis
		{
			get
			{
				return this.axis;
			}
			set
			{
				// Setting the same kind again does nothing; a change redraws only cells that
				// already hold a point and leaves empty cells blank.
				if (this.axis != value)
				{
					this.axis = value;
					// The new kind is written back to the table definition.
					this.settings.Style = this.axis;
					Charting.PointGrid data = this.table.GetData();
					for (int i = 0; i < data.XScale.NumberOfPoints; i++)
					{
						for (int j = 0; j < data.YScale.NumberOfPoints; j++)
						{
							Charting.TablePoint point = data.GetPoint(i, j);
							if (point != null)
							{
								this.UpdateCell(i, j, point);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is logging.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is logging; otherwise, <c>false</c>.
		/// </value>
		public bool IsBound
		{
			get
			{
				// True only when collection is switched on and a log is either being recorded or
				// played back.
				return this.active && (this.context.Obd.GetLogger().IsLogging() || this.context.PidMonitor.GetPlayback().IsPlaying);
			}
			set
			{
				this.active = value;
			}
		}

		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value>
		/// The parameters.
		/// </value>
		public Core.PidCodepoint[] CombinedItems
		{
			get
			{
				// Parameters from the three mappings are merged in top, middle, bottom order, each
				// added once; a null mapping or a null parameter list adds nothing.
				List<Core.PidCodepoint> list = new List<Core.PidCodepoint>();
				if (this.settings.TopLabel != null)
				{
					Core.PidCodepoint[] requiredParameters = ((HostEvents.DataMapping)this.settings.TopLabel).GetRequiredParameters();
					if (requiredParameters != null)
					{
						foreach (Core.PidCodepoint parameterItem in requiredParameters)
						{
							if (!list.Contains(parameterItem))
							{
								list.Add(parameterItem);
							}
						}
					}
				}
				if (this.settings.MiddleLabel != null)
				{
					Core.PidCodepoint[] requiredParameters2 = ((HostEvents.DataMapping)this.settings.MiddleLabel).GetRequiredParameters();
					if (requiredParameters2 != null)
					{
						foreach (Core.PidCodepoint parameterItem2 in requiredParameters2)
						{
							if (!list.Contains(parameterItem2))
							{
								list.Add(parameterItem2);
							}
						}
					}
				}
				if (this.settings.BottomLabel != null)
				{
					Core.PidCodepoint[] requiredParameters3 = ((HostEvents.DataMapping)this.settings.BottomLabel).GetRequiredParameters();
					if (requiredParameters3 != null)
					{
						foreach (Core.PidCodepoint parameterItem3 in requiredParameters3)
						{
							if (!list.Contains(parameterItem3))
							{
								list.Add(parameterItem3);
							}
						}
					}
				}
				return list.ToArray();
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is modified.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is modified; otherwise, <c>false</c>.
		/// </value>
		public bool HasData
		{
			get
			{
				return this.table.GetData().IsModified();
			}
		}

		/// <summary>
		/// Sets the client.
		/// </summary>
		/// <param name="client">The client.</param>
		/// <param name="tableDefinition">The table definition.</param>
		public void Bind(IAppContext client, GaugePage tableDefinition)
		{
			this.context = client;
			// Units are read before Settings is assigned, so the axis labels are built in the
			// session's units.
			this.units = this.context.Obd.GetSettings().GetUnitDocument();
			// The table is built before the data and reset handlers are added.
			this.Settings = tableDefinition;
			this.context.PidMonitor.AddDataHandler(this.OnDataReceived);
			this.context.Obd.AddResetHandler(this.OnReset);
		}

		/// <summary>
		/// Updates the labels.
		/// </summary>
		private void UpdateLabels()
		{
			this.sideLabel.Text = this.FormatLabel(this.yMapping);
			this.topLabel.Text = this.FormatLabel(this.xMapping);
			this.titleLabel.Text = this.FormatLabel(this.zMapping);
		}

		/// <summary>
		/// The unit is appended through a format string only when the mapping gives a non-empty
		/// unit label; otherwise the bare name is shown.
		/// </summary>
		private string FormatLabel(HostEvents.DataMapping mapping)
		{
			string text = mapping.GetName();
			string text2 = mapping.GetUnitLabel(this.units);
			if (!string.IsNullOrEmpty(text2))
			{
				text = string.Format(App.PayloadLoader.LabelWithUnitFormat(), text, text2);
			}
			return text;
		}

		/// <summary>
		/// Applies the skin to the child controls.
		/// </summary>
		/// <param name="skin">The skin.</param>
		public void ShowPointEditor(Skin skin)
		{
			ThemeManager.ApplyToChildren(this, skin);
		}

		private void ShowError(Exception ex)
		{
			this.context.ErrorBanner.DisplayError(ex);
		}

		private void UpdateX(double x)
		{
			this.table.UpdateX(x);
		}

		private void UpdateY(double y)
		{
			this.table.UpdateY(y);
		}

		private void UpdateZ(double z)
		{
			this.table.UpdateZ(z);
		}

		/// <summary>
		/// Updates the cells.
		/// </summary>
		/// <param name="xIndex">The x index.</param>
		/// <param name="yIndex">The y index.</param>
		/// <param name="pointZ">The point z.</param>
		private void UpdateCell(int xIndex, int yIndex, Charting.TablePoint pointZ)
		{
			// Rows follow the y index and columns the x index, so a cell is addressed as row
			// yIndex, column xIndex.
			DataGridViewCell dataGridViewCell = this.grid.Rows[yIndex].Cells[xIndex];
			// The shown number is the chosen value kind, rounded to the configured digit count;
			// with 3 digits, 12.34567 shows as 12.346.
			double num = pointZ.GetValue(this.axis);
			dataGridViewCell.Value = Math.Round(num, this.digits);
			// In Samples mode the text is a count, but the colour still comes from the Current
			// value, so the bands keep meaning the measured quantity rather than how many readings
			// fell in the cell.
			if (this.axis == Charting.AxisKind.Samples)
			{
				num = pointZ.GetValue(Charting.AxisKind.Current);
			}
			dataGridViewCell.Style.BackColor = this.bands.ColorFor(num);
		}

		/// <summary>
		/// Draws table.
		/// </summary>
		private void BuildTable()
		{
			this.grid.Rows.Clear();
			this.grid.Columns.Clear();
			double[] array = this.table.GetData().GetValues();
			for (int i = 0; i < array.Length; i++)
			{
				DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
				dataGridViewTextBoxColumn.HeaderText = Math.Round(array[i], this.settings.SecondIndex).ToString();
				dataGridViewTextBoxColumn.Name = i.ToString();
				dataGridViewTextBoxColumn.ReadOnly = true;
				dataGridViewTextBoxColumn.Width = this.settings.Radius;
				this.grid.Columns.Add(dataGridViewTextBoxColumn);
			}
			double[] array2 = this.table.GetRowData().GetValues();
			for (int j = 0; j < array2.Length; j++)
			{
				DataGridViewRow dataGridViewRow = new DataGridViewRow();
				dataGridViewRow.Height = this.settings.Thickness;
				string text = Math.Round(array2[j], this.settings.FirstIndex).ToString();
				// A one-character row header is padded so short headers line up with longer ones
				// under right alignment.
				if (text.Length == 1)
				{
					text = App.PayloadLoader.RowHeaderPadding() + text;
				}
				dataGridViewRow.HeaderCell.Value = text;
				dataGridViewRow.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				this.grid.Rows.Add(dataGridViewRow);
			}
		}

		/// <summary>
		/// Clears the table.
		/// </summary>
		public void ClearValues()
		{
			// The stored points are cleared first, then each cell is blanked and set back to
			// white.
			this.table.GetData().Clear();
			for (int i = 0; i < this.grid.Rows.Count; i++)
			{
				for (int j = 0; j < this.grid.Rows[i].Cells.Count; j++)
				{
					this.grid.Rows[i].Cells[j].Value = null;
					this.grid.Rows[i].Cells[j].Style.BackColor = Color.White;
				}
			}
		}

		/// <summary>
		/// Sets whether incoming values are collected.
		/// </summary>
		public void SetActive(bool isLogging)
		{
			if (isLogging != this.active)
			{
				this.active = isLogging;
			}
		}

		/// <summary>
		/// Detaches from the data events.
		/// </summary>
		public void Unsubscribe()
		{
			this.context.PidMonitor.RemoveDataHandler(this.OnDataReceived);
			this.context.Obd.RemoveResetHandler(this.OnReset);
		}

		/// <summary>
		/// Incoming readings are ignored unless the view is active; one reading can feed more than
		/// one axis if several mappings match its source.
		/// </summary>
		private void OnDataReceived(object sender, HostEvents.DataEventArgs e)
		{
			try
			{
				if (this.active)
				{
					Core.DataItem dataItem = e.GetData() as Core.DataItem;
					if (dataItem != null)
					{
						if (this.yMapping is HostEvents.BoundValueSource && ((HostEvents.BoundValueSource)this.yMapping).GetSource().Matches(((Core.DataItemBase)dataItem).GetSource()))
						{
							this.UpdateY(dataItem.GetValue(this.units));
						}
						if (this.xMapping is HostEvents.BoundValueSource && ((HostEvents.BoundValueSource)this.xMapping).GetSource().Matches(((Core.DataItemBase)dataItem).GetSource()))
						{
							this.UpdateX(dataItem.GetValue(this.units));
						}
						if (this.zMapping is HostEvents.BoundValueSource && ((HostEvents.BoundValueSource)this.zMapping).GetSource().Matches(((Core.DataItemBase)dataItem).GetSource()))
						{
							this.UpdateZ(dataItem.GetValue(this.units));
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are shown in the banner instead of propagating back into the data source.
				this.ShowError(ex);
			}
		}

		/// <summary>
		/// A connection reset resets all three mappings.
		/// </summary>
		private void OnReset(object sender, EventArgs e)
		{
			try
			{
				this.yMapping.Reset();
				this.xMapping.Reset();
				this.zMapping.Reset();
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		private void OnTablePointUpdated(object sender, Charting.TablePointEventArgs e)
		{
			// Table updates may come from a non-UI thread, so the cell is updated on the UI
			// thread.
			UiDispatcher.InvokeOnUi(this, delegate
			{
				try
				{
					this.UpdateCell(e.XIndex, e.YIndex, e.PointZ);
				}
				catch (Exception ex)
				{
					this.ShowError(ex);
				}
			});
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this.grid = new global::Grids.DoubleBufferedGrid();
			this.axisPanel = new TableLayoutPanel();
			this.outerPanel = new TableLayoutPanel();
			this.topLabel = new VerticalLabel();
			this.sideLabel = new VerticalLabel();
			this.titleLabel = new VerticalLabel();
			((System.ComponentModel.ISupportInitialize)this.grid).BeginInit();
			this.axisPanel.SuspendLayout();
			this.outerPanel.SuspendLayout();
			base.SuspendLayout();
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font(App.PayloadLoader.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font(App.PayloadLoader.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new Point(28, 28);
			this.grid.MultiSelect = false;
			this.grid.Name = App.PayloadLoader.GridName();
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font(App.PayloadLoader.FontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.grid.RowHeadersWidth = 70;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.grid.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.grid.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.grid.RowTemplate.ReadOnly = true;
			this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.grid.Size = new Size(484, 212);
			this.grid.TabIndex = 0;
			this.axisPanel.ColumnCount = 2;
			this.axisPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25f));
			this.axisPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.axisPanel.Controls.Add(this.grid, 1, 1);
			this.axisPanel.Controls.Add(this.topLabel, 1, 0);
			this.axisPanel.Controls.Add(this.sideLabel, 0, 1);
			this.axisPanel.Dock = DockStyle.Fill;
			this.axisPanel.Location = new Point(4, 35);
			this.axisPanel.Name = App.PayloadLoader.AxisPanelName();
			this.axisPanel.RowCount = 2;
			this.axisPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
			this.axisPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.axisPanel.Size = new Size(515, 243);
			this.axisPanel.TabIndex = 1;
			this.outerPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.outerPanel.ColumnCount = 1;
			this.outerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.outerPanel.Controls.Add(this.axisPanel, 0, 1);
			this.outerPanel.Controls.Add(this.titleLabel, 0, 0);
			this.outerPanel.Dock = DockStyle.Fill;
			this.outerPanel.Location = new Point(0, 0);
			this.outerPanel.Name = App.PayloadLoader.OuterPanelName();
			this.outerPanel.RowCount = 2;
			this.outerPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.outerPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.outerPanel.Size = new Size(523, 282);
			this.outerPanel.TabIndex = 2;
			this.topLabel.AutoSize = true;
			this.topLabel.Dock = DockStyle.Fill;
			this.topLabel.Font = new Font(App.PayloadLoader.FontName(), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.topLabel.Location = new Point(28, 0);
			this.topLabel.Name = App.PayloadLoader.TopLabelName();
			this.topLabel.Orientation = Orientation.Horizontal;
			this.topLabel.Size = new Size(484, 25);
			this.topLabel.TabIndex = 1;
			this.topLabel.Text = App.PayloadLoader.TopLabelText();
			this.sideLabel.AutoSize = true;
			this.sideLabel.Dock = DockStyle.Fill;
			this.sideLabel.Font = new Font(App.PayloadLoader.FontName(), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.sideLabel.Location = new Point(3, 25);
			this.sideLabel.Name = App.PayloadLoader.SideLabelName();
			this.sideLabel.Orientation = Orientation.Vertical;
			this.sideLabel.Size = new Size(19, 218);
			this.sideLabel.TabIndex = 2;
			this.sideLabel.Text = App.PayloadLoader.SideLabelText();
			this.sideLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.titleLabel.AutoSize = true;
			this.titleLabel.BackColor = SystemColors.ActiveCaption;
			this.titleLabel.Dock = DockStyle.Fill;
			this.titleLabel.Font = new Font(App.PayloadLoader.FontName(), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.titleLabel.Location = new Point(1, 1);
			this.titleLabel.Margin = new Padding(0);
			this.titleLabel.Name = App.PayloadLoader.TitleLabelName();
			this.titleLabel.Orientation = Orientation.Horizontal;
			this.titleLabel.Size = new Size(521, 30);
			this.titleLabel.TabIndex = 2;
			this.titleLabel.Text = App.PayloadLoader.TitleLabelText();
			this.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.outerPanel);
			base.Name = App.PayloadLoader.ControlName();
			base.Size = new Size(523, 282);
			((System.ComponentModel.ISupportInitialize)this.grid).EndInit();
			this.axisPanel.ResumeLayout(false);
			this.axisPanel.PerformLayout();
			this.outerPanel.ResumeLayout(false);
			this.outerPanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
