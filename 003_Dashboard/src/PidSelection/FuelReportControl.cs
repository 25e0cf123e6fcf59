/*
 * Shows the current tally log as a report that can be viewed either as a line chart of one chosen
 * metric or as a grid listing every entry with all six metrics. Initialize subscribes to tally
 * updates and loads the color scheme, so it must run before any handler that reads m_appContext.
 * Every grouping, metric, interval or color change, and every tally update, leads to
 * UpdateDataGrid. That method aggregates the log and passes the result to UpdateChart, which fills
 * both the chart series and the grid's binding source. The radio buttons are read live through
 * AggregationTarget and GroupingMode rather than being cached, so the checked buttons alone decide
 * what is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using App.Localization;
using Dashboard;

namespace PidSelection
{
	public partial class FuelReportControl : UserControl, IConfigurable, WelmeBex.Resources.IApplyResources
	{
		/// <summary>
		/// Null until Initialize runs; the refresh paths dereference it through DataStore,
		/// ErrorBanner and VehicleManager.
		/// </summary>
		private IAppContext m_appContext;
		/// <summary>
		/// Passed to Aggregate alongside the grouping period. It is kept at 0 or above: every
		/// grouping change resets it to 0, and the subtract handler clamps it there.
		/// </summary>
		private int m_interval;
		/// <summary>
		/// When true, the report refreshes immediately when the flag is set and again at the end of
		/// Initialize.
		/// </summary>
		private bool m_bReportActive;
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel m_mainLayoutPanel;
		private TableLayoutPanel m_toolbarLayoutPanel;
		private RadioButton m_noGroupingRadioButton;
		private RadioButton m_dayRadioButton;
		private RadioButton m_weekRadioButton;
		private RadioButton m_monthRadioButton;
		private TableLayoutPanel m_dataGroupRadioPanel;
		private RadioButton m_fuelRadioButton;
		private RadioButton m_fuelEconomyRadioButton;
		private RadioButton m_fuelRateRadioButton;
		private RadioButton m_distanceRadioButton;
		private RadioButton m_speedRadioButton;
		private RadioButton m_maxSpeedRadioButton;
		private Button m_intervalAddButton;
		private Button m_intervalSubtractButton;
		private TableLayoutPanel m_targetLayoutPanel;
		private Button m_colorThemeButton;
		private TableLayoutPanel m_chartLayoutPanel;
		private Button m_deleteButton;
		private TableLayoutPanel m_viewLayoutPanel;
		private RadioButton m_masterRadioButton;
		private RadioButton m_detailRadioButton;
		private Panel m_contentPanel;
		private DataGridView m_detailDataGridView;
		private DataGridViewTextBoxColumn m_groupColumn;
		private DataGridViewTextBoxColumn m_startTimeColumn;
		private DataGridViewTextBoxColumn m_endTimeColumn;
		private DataGridViewTextBoxColumn m_fuelEconomyColumn;
		private DataGridViewTextBoxColumn m_fuelColumn;
		private DataGridViewTextBoxColumn m_fuelRateColumn;
		private DataGridViewTextBoxColumn m_distanceColumn;
		private DataGridViewTextBoxColumn m_averageSpeedColumn;
		private DataGridViewTextBoxColumn m_maxSpeedColumn;
		/// <summary>
		/// Holds one TripRecord per tally entry; the grid binds to it by DataPropertyName.
		/// </summary>
		private BindingSource m_entriesBindingSource;
		private Charting.ChartView m_aggregationLineChart;
		/// <summary>
		/// Stays null until Initialize either loads it from disk or falls back to a new default
		/// scheme.
		/// </summary>
		private ColorScheme m_settings;

		/// <summary>
		/// ApplyResourceStrings runs after InitializeComponent so that the localized header texts
		/// replace the designer-set ones. The delete button starts hidden because the chart view is
		/// checked by default.
		/// </summary>
		public FuelReportControl()
		{
			this.InitializeComponent();
			this.ApplyResourceStrings();
			this.m_deleteButton.Visible = false;
		}
		/// <summary>
		/// The checks run in a fixed order and the first checked button wins. If no metric button
		/// is checked, the result falls back to FuelEconomy.
		/// </summary>
		private ButtonEnabledEventArgs.TallyMetric AggregationTarget
		{
			get
			{
				if (this.m_maxSpeedRadioButton.Checked)
				{
					return ButtonEnabledEventArgs.TallyMetric.MaxSpeed;
				}
				if (this.m_speedRadioButton.Checked)
				{
					return ButtonEnabledEventArgs.TallyMetric.AverageSpeed;
				}
				if (this.m_distanceRadioButton.Checked)
				{
					return ButtonEnabledEventArgs.TallyMetric.Distance;
				}
				if (this.m_fuelRateRadioButton.Checked)
				{
					return ButtonEnabledEventArgs.TallyMetric.FuelRate;
				}
				if (this.m_fuelRadioButton.Checked)
				{
					return ButtonEnabledEventArgs.TallyMetric.Fuel;
				}
				return ButtonEnabledEventArgs.TallyMetric.FuelEconomy;
			}
		}
		/// <summary>
		/// Month is checked before Week, then Day. If none of these is checked, the result is None,
		/// which is the same value the no-grouping button produces.
		/// </summary>
		private HostEvents.GroupingPeriod GroupingMode
		{
			get
			{
				if (this.m_monthRadioButton.Checked)
				{
					return HostEvents.GroupingPeriod.Month;
				}
				if (this.m_weekRadioButton.Checked)
				{
					return HostEvents.GroupingPeriod.Week;
				}
				if (this.m_dayRadioButton.Checked)
				{
					return HostEvents.GroupingPeriod.Day;
				}
				return HostEvents.GroupingPeriod.None;
			}
		}
		/// <summary>
		/// Resolved again on every read, so the unit lookups always reflect the currently active
		/// vehicle profile.
		/// </summary>
		private Core.StorageDocument Options
		{
			get
			{
				return this.m_appContext.VehicleManager.GetActiveProfile().GetDocument();
			}
		}
		/// <summary>
		/// Builds a path relative to the working directory, using the product name as the folder
		/// and a formatted name for the scheme file.
		/// </summary>
		private string SettingsFilename
		{
			get
			{
				return Path.Combine(this.m_appContext.ProductName, string.Format(PayloadLoader.SettingsFileFormat(), ColorScheme.FileKey));
			}
		}
		public bool IsReportActive
		{
			get
			{
				return this.m_bReportActive;
			}
			set
			{
				this.m_bReportActive = value;
				if (this.m_bReportActive)
				{
					this.UpdateDataGrid();
				}
			}
		}
		public void Initialize(IAppContext appContext)
		{
			this.m_appContext = appContext;
			this.m_appContext.DataStore.AddTallyUpdatedHandler(new EventHandler<Tallies.TallyUpdatedEventArgs>(this.TallyUpdated));
			// The window is made now, on the UI thread, so a tally updated before the fuel tab is
			// first shown is drawn there too, not on the monitor's thread.
			this.CreateHandle();
			// Any exception from loading the file is swallowed, and the null check below then
			// substitutes a default scheme. A missing or unreadable file therefore never stops
			// initialization.
			this.m_aggregationLineChart.SetErrorDisplay(appContext.ErrorBanner);
			try
			{
				string text = this.SettingsFilename;
				if (File.Exists(text))
				{
					this.m_settings = ColorScheme.Load(text);
				}
			}
			catch
			{
			}
			if (this.m_settings == null)
			{
				this.m_settings = new ColorScheme();
			}
			// ResetChartSettings needs m_settings to be non-null, so this step must come after the
			// fallback above.
			this.m_aggregationLineChart.GetPlot().ApplyColors(this.m_settings);
			this.ResetChartSettings();
			if (this.m_bReportActive)
			{
				try
				{
					this.UpdateDataGrid();
				}
				catch (Exception ex)
				{
					this.DisplayError(ex);
				}
			}
		}
		/// <summary>
		/// The chart and the grid take different shapes. With no grouping, each entry becomes its
		/// own chart point. With grouping, each group contributes a single point built from its
		/// total; for example, a week group holding three trips plots one point. The grid always
		/// lists every entry regardless of grouping.
		/// </summary>
		private void UpdateChart(ButtonEnabledEventArgs.AggregationResult aggregationData)
		{
			HostEvents.GroupingPeriod groupingMode = this.GroupingMode;
			Charting.SeriesData series = new Charting.SeriesData();
			series.SetStyle(this.VisualSettings);
			series.SetGrouping(groupingMode);
			series.MinDate = aggregationData.GetMinDate();
			series.MaxDate = aggregationData.GetMaxDate();
			series.SetLineColor(this.m_settings.PrimaryColor);
			series.SetFillColor(this.m_settings.AccentColor);
			foreach (ButtonEnabledEventArgs.AggregationGroup group in aggregationData)
			{
				if (aggregationData.GetGroupingPeriod() == HostEvents.GroupingPeriod.None)
				{
					foreach (ButtonEnabledEventArgs.TallyEntry entry in group)
					{
						series.AddPoint(entry.GetStartDate(), this.GetChartValue(aggregationData.GetTallyLog(), entry));
					}
				}
				else
				{
					ButtonEnabledEventArgs.TallyEntry total = group.GetTotal();
					series.AddPoint(group.GetStartDate(), this.GetChartValue(aggregationData.GetTallyLog(), total));
				}
			}
			this.FormatTitle(series, this.AggregationTarget);
			this.m_aggregationLineChart.ClearSeries();
			this.m_aggregationLineChart.AddSeries(series, 0);
			this.m_aggregationLineChart.Refresh();
			// Binding is suspended so that the grid does not redraw on each Add. The finally block
			// resumes binding even when a metric lookup throws partway through.
			this.m_entriesBindingSource.SuspendBinding();
			try
			{
				this.m_entriesBindingSource.Clear();
				foreach (ButtonEnabledEventArgs.AggregationGroup group in aggregationData)
				{
					// Every record in a group shares this label, so the Group column tells rows
					// from different groups apart.
					string groupText = ButtonEnabledEventArgs.AggregationHelper.FormatPeriod(group.GetGroupingPeriod(), group.GetStartDate(), group.GetStartDate());
					foreach (ButtonEnabledEventArgs.TallyEntry entry in group)
					{
						// All six metrics are formatted for every row, whichever metric the chart
						// is currently showing.
						TripRecord record = new TripRecord
						{
							Group = groupText,
							StartTime = entry.GetStartDate().ToString(),
							EndTime = (entry.IsOngoing() ? PayloadLoader.OngoingText() : entry.GetEndDate().ToString()),
							FuelEconomy = this.GetFormattedFuel(aggregationData.GetTallyLog(), entry, ButtonEnabledEventArgs.TallyMetric.FuelEconomy),
							Fuel = this.GetFormattedFuel(aggregationData.GetTallyLog(), entry, ButtonEnabledEventArgs.TallyMetric.Fuel),
							FuelRate = this.GetFormattedFuel(aggregationData.GetTallyLog(), entry, ButtonEnabledEventArgs.TallyMetric.FuelRate),
							Distance = this.GetFormattedFuel(aggregationData.GetTallyLog(), entry, ButtonEnabledEventArgs.TallyMetric.Distance),
							AverageSpeed = this.GetFormattedFuel(aggregationData.GetTallyLog(), entry, ButtonEnabledEventArgs.TallyMetric.AverageSpeed),
							MaxSpeed = this.GetFormattedFuel(aggregationData.GetTallyLog(), entry, ButtonEnabledEventArgs.TallyMetric.MaxSpeed),
							Details = entry
						};
						this.m_entriesBindingSource.Add(record);
					}
				}
			}
			finally
			{
				this.m_entriesBindingSource.ResumeBinding();
			}
		}
		/// <summary>
		/// Combines the metric's display name with the grouping-formatted range between the series'
		/// minimum and maximum dates.
		/// </summary>
		private void FormatTitle(Charting.SeriesData series, ButtonEnabledEventArgs.TallyMetric target)
		{
			string dateRangeToString = ButtonEnabledEventArgs.AggregationHelper.FormatPeriod(series.GetGrouping(), series.MinDate, series.MaxDate);
			string text = Core.ValueFormatter.GetDisplayName(target);
			series.Title = string.Format(PayloadLoader.ReportTitleFormat(), text, dateRangeToString);
		}
		/// <summary>
		/// If there is no current log, nothing happens, and the chart and grid keep showing their
		/// previous contents.
		/// </summary>
		private void UpdateDataGrid()
		{
			Tallies.TallyLog tallyLog = this.m_appContext.DataStore.GetCurrentLog();
			if (tallyLog != null)
			{
				ButtonEnabledEventArgs.AggregationResult aggregationData = ButtonEnabledEventArgs.AggregationHelper.Aggregate(tallyLog, this.GroupingMode, this.m_interval);
				this.UpdateChart(aggregationData);
			}
		}
		/// <summary>
		/// Recomputed on each read from the current metric and profile, so the axis follows unit
		/// changes.
		/// </summary>
		private Forms2.AxisTitle VisualSettings
		{
			get
			{
				HostEvents.UnitDescriptor unit = ButtonEnabledEventArgs.AggregationHelper.GetUnitInfo(this.AggregationTarget, this.Options);
				return new Forms2.AxisTitle(unit.GetQuantityName(), unit.GetUnitLabel());
			}
		}
		/// <summary>
		/// Values are rounded to two places before formatting; for example, 7.456 is shown as 7.46
		/// followed by the unit label.
		/// </summary>
		private string GetFormattedFuel(Tallies.TallyLog tallyLog, ButtonEnabledEventArgs.TallyEntry entry, ButtonEnabledEventArgs.TallyMetric metric)
		{
			double num = Math.Round(ButtonEnabledEventArgs.AggregationHelper.GetTallyValue(tallyLog, entry, metric, this.Options), 2);
			HostEvents.UnitDescriptor unit = ButtonEnabledEventArgs.AggregationHelper.GetUnitInfo(metric, this.Options);
			return string.Format(PayloadLoader.ValueWithUnitFormat(), num, unit.GetUnitLabel());
		}
		/// <summary>
		/// A null entry, such as a group with no total, is plotted at 0.0 instead of raising an
		/// error.
		/// </summary>
		private double GetChartValue(Tallies.TallyLog tallyLog, ButtonEnabledEventArgs.TallyEntry entry)
		{
			if (entry == null)
			{
				return 0.0;
			}
			return ButtonEnabledEventArgs.AggregationHelper.GetTallyValue(tallyLog, entry, this.AggregationTarget, this.Options);
		}
		/// <summary>
		/// The checked color of every toggle is taken from the scheme's BackColor, while the panels
		/// use the scheme's TextColor as their background.
		/// </summary>
		private void ResetChartSettings()
		{
			this.m_mainLayoutPanel.BackColor = this.m_settings.TextColor;
			this.m_chartLayoutPanel.BackColor = this.m_mainLayoutPanel.BackColor;
			Color checkedColor = this.m_settings.BackColor;
			this.m_noGroupingRadioButton.FlatAppearance.CheckedBackColor = checkedColor;
			this.m_dayRadioButton.FlatAppearance.CheckedBackColor = checkedColor;
			this.m_weekRadioButton.FlatAppearance.CheckedBackColor = checkedColor;
			this.m_monthRadioButton.FlatAppearance.CheckedBackColor = checkedColor;
			// The cast holds because InitializeComponent adds only the six metric radio buttons to
			// this panel; adding any other control type would make the loop throw.
			foreach (RadioButton radioButton in this.m_dataGroupRadioPanel.Controls)
			{
				radioButton.FlatStyle = FlatStyle.Flat;
				radioButton.ForeColor = this.m_settings.GetForeColor();
				radioButton.FlatAppearance.CheckedBackColor = checkedColor;
				// The new Font is built from the button's existing font, so a repeated call keeps
				// the bold style rather than adding anything further.
				radioButton.Font = new Font(radioButton.Font, FontStyle.Bold);
			}
			this.m_masterRadioButton.FlatAppearance.CheckedBackColor = checkedColor;
			this.m_detailRadioButton.FlatAppearance.CheckedBackColor = checkedColor;
			ThemeManager.ApplyToGrid(this.m_detailDataGridView, ThemeManager.LoadSkin(this.m_appContext.Toolbar.Editor.Unit).Grid);
		}
		private void DisplayError(Exception ex)
		{
			this.m_appContext.ErrorBanner.DisplayError(ex);
		}
		public void ApplyResourceStrings()
		{
			this.m_startTimeColumn.HeaderText = WelmeBex.Resources.General.Strings.StartTimeText;
			this.m_endTimeColumn.HeaderText = WelmeBex.Resources.General.Strings.EndTimeText;
			this.m_fuelColumn.HeaderText = WelmeBex.Resources.General.Strings.FuelText;
			this.m_fuelRateColumn.HeaderText = WelmeBex.Resources.General.Strings.FuelRateText;
			this.m_fuelEconomyColumn.HeaderText = WelmeBex.Resources.General.Strings.FuelEconomyText;
			this.m_distanceColumn.HeaderText = WelmeBex.Resources.General.Strings.DistanceText;
			this.m_maxSpeedColumn.HeaderText = WelmeBex.Resources.General.Strings.MaxSpeedText;
			this.m_averageSpeedColumn.HeaderText = WelmeBex.Resources.General.Strings.AverageSpeedText;
		}
		/// <summary>
		/// CheckedChanged fires on both the button losing its check and the button gaining it. The
		/// reset therefore runs twice, but the grid refreshes only once, from the newly checked
		/// button.
		/// </summary>
		private void NoGroupingRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_appContext.ErrorBanner.ClearError();
				this.m_interval = 0;
				this.m_intervalSubtractButton.Enabled = false;
				this.m_intervalAddButton.Enabled = true;
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void DayRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_appContext.ErrorBanner.ClearError();
				this.m_interval = 0;
				this.m_intervalSubtractButton.Enabled = false;
				this.m_intervalAddButton.Enabled = true;
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void WeekRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_appContext.ErrorBanner.ClearError();
				this.m_interval = 0;
				this.m_intervalSubtractButton.Enabled = false;
				this.m_intervalAddButton.Enabled = true;
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void MonthRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_appContext.ErrorBanner.ClearError();
				this.m_interval = 0;
				this.m_intervalSubtractButton.Enabled = false;
				this.m_intervalAddButton.Enabled = true;
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		/// <summary>
		/// Changing the metric keeps m_interval, unlike a change of grouping.
		/// </summary>
		private void FuelEconomyRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void FuelRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void FuelRateRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void DistanceRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void SpeedRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void MaxSpeedRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RadioButton)sender).Checked)
				{
					this.UpdateDataGrid();
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		/// <summary>
		/// Each click raises the interval by one and re-enables subtract; for example, two clicks
		/// from 0 leave it at 2.
		/// </summary>
		private void IntervalAddButtonClick(object sender, EventArgs e)
		{
			try
			{
				this.m_appContext.ErrorBanner.ClearError();
				this.m_interval++;
				this.m_intervalSubtractButton.Enabled = true;
				this.UpdateDataGrid();
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void IntervalSubtractButtonClick(object sender, EventArgs e)
		{
			try
			{
				this.m_appContext.ErrorBanner.ClearError();
				// The value is clamped so it never goes below 0; for example, subtracting from 1
				// gives 0 and disables the button again.
				this.m_interval--;
				if (this.m_interval <= 0)
				{
					this.m_interval = 0;
					this.m_intervalSubtractButton.Enabled = false;
				}
				this.UpdateDataGrid();
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void ColorThemeClick(object sender, EventArgs e)
		{
			try
			{
				// The panel edits a clone of the scheme, so choosing Cancel leaves m_settings
				// untouched.
				using (Forms2.DialogHost dialog = new Forms2.DialogHost())
				{
					ColorSettingsPanel panel = new ColorSettingsPanel();
					panel.Bind(this.m_appContext, this.m_settings.Clone());
					dialog.SetContent(panel);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						ColorScheme newSettings = panel.CollectSettings();
						// Copying into the existing instance keeps m_settings as the same object.
						// The plot receives the new colors before saving, so if Save throws, the
						// new colors are already shown and the error goes to the banner.
						this.m_settings.CopyFrom(newSettings);
						this.m_aggregationLineChart.GetPlot().ApplyColors(newSettings);
						this.ResetChartSettings();
						this.m_settings.Save(this.SettingsFilename);
						this.UpdateDataGrid();
					}
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void TallyUpdated(object sender, EventArgs e)
		{
			// Tally updates can arrive off the UI thread, so the refresh is marshalled onto this
			// control's thread before any control is touched.
			Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(this.RefreshFromTally));
		}
		/// <summary>
		/// Nothing is removed unless every selected entry reports CanDelete and the user answers
		/// Yes. If any selected entry cannot be deleted, the click does nothing and no message is
		/// shown.
		/// </summary>
		private void DeleteEntryButtonClick(object sender, EventArgs e)
		{
			try
			{
				DataGridViewSelectedRowCollection selectedRows = this.m_detailDataGridView.SelectedRows;
				if (selectedRows.Count > 0)
				{
					List<ButtonEnabledEventArgs.TallyEntry> list = new List<ButtonEnabledEventArgs.TallyEntry>();
					foreach (object obj in selectedRows)
					{
						DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
						TripRecord record = (TripRecord)dataGridViewRow.DataBoundItem;
						ButtonEnabledEventArgs.TallyEntry entry = record.Details;
						list.Add(entry);
					}
					if (list.Count > 0 && list.All((ButtonEnabledEventArgs.TallyEntry item) => item.CanDelete()) && MessageBox.Show(this, WelmeBex.Resources.General.Strings.DeleteSelectedItemMessage, WelmeBex.Resources.General.Strings.DeleteDashboardControlCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						ButtonEnabledEventArgs.AggregationHelper.RemoveEntries(list);
						this.UpdateDataGrid();
					}
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		/// <summary>
		/// Only the master button has this handler wired, but it fires when the master button loses
		/// its check as well as when it gains it. Switching to the detail view therefore still
		/// reaches this code.
		/// </summary>
		private void ViewRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_detailRadioButton.Checked)
				{
					this.m_detailDataGridView.Visible = true;
					this.m_chartLayoutPanel.Visible = false;
					this.m_deleteButton.Visible = true;
					// The delete button is enabled according to the grid's current selection, so
					// it is not left disabled from the chart view.
					this.m_deleteButton.Enabled = (this.m_detailDataGridView.SelectedRows.Count > 0);
				}
				else
				{
					this.m_chartLayoutPanel.Visible = true;
					this.m_detailDataGridView.Visible = false;
					this.m_deleteButton.Visible = false;
					this.m_deleteButton.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		private void DetailDataGridViewSelectionChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_deleteButton.Enabled = (this.m_detailDataGridView.SelectedRows.Count > 0);
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
		public void Configure(Skin skin)
		{
		}
		/// <summary>
		/// The tally handler added in Initialize is removed before the designer container is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// If Initialize never ran, no handler was added and there is nothing to remove.
			if (disposing && this.m_appContext != null)
			{
				// A new delegate for the same method and target compares equal to the one added
				// earlier, so this removal matches the original subscription.
				this.m_appContext.DataStore.RemoveTallyUpdatedHandler(new EventHandler<Tallies.TallyUpdatedEventArgs>(this.TallyUpdated));
			}
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sets up the designer defaults: fuel economy as the target, day grouping, the chart view
		/// shown, the subtract button disabled and the grid hidden. Column auto-generation is
		/// turned off, so each column binds to a TripRecord property through its DataPropertyName.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			this.m_chartLayoutPanel = new TableLayoutPanel();
			this.m_aggregationLineChart = new Charting.ChartView();
			this.m_targetLayoutPanel = new TableLayoutPanel();
			this.m_dataGroupRadioPanel = new TableLayoutPanel();
			this.m_maxSpeedRadioButton = new RadioButton();
			this.m_speedRadioButton = new RadioButton();
			this.m_distanceRadioButton = new RadioButton();
			this.m_fuelRateRadioButton = new RadioButton();
			this.m_fuelRadioButton = new RadioButton();
			this.m_fuelEconomyRadioButton = new RadioButton();
			this.m_mainLayoutPanel = new TableLayoutPanel();
			this.m_toolbarLayoutPanel = new TableLayoutPanel();
			this.m_monthRadioButton = new RadioButton();
			this.m_weekRadioButton = new RadioButton();
			this.m_dayRadioButton = new RadioButton();
			this.m_noGroupingRadioButton = new RadioButton();
			this.m_intervalAddButton = new Button();
			this.m_intervalSubtractButton = new Button();
			this.m_deleteButton = new Button();
			this.m_viewLayoutPanel = new TableLayoutPanel();
			this.m_colorThemeButton = new Button();
			this.m_masterRadioButton = new RadioButton();
			this.m_detailRadioButton = new RadioButton();
			this.m_contentPanel = new Panel();
			this.m_detailDataGridView = new DataGridView();
			this.m_groupColumn = new DataGridViewTextBoxColumn();
			this.m_startTimeColumn = new DataGridViewTextBoxColumn();
			this.m_endTimeColumn = new DataGridViewTextBoxColumn();
			this.m_fuelEconomyColumn = new DataGridViewTextBoxColumn();
			this.m_fuelColumn = new DataGridViewTextBoxColumn();
			this.m_fuelRateColumn = new DataGridViewTextBoxColumn();
			this.m_distanceColumn = new DataGridViewTextBoxColumn();
			this.m_averageSpeedColumn = new DataGridViewTextBoxColumn();
			this.m_maxSpeedColumn = new DataGridViewTextBoxColumn();
			this.m_entriesBindingSource = new BindingSource(this.components);
			this.m_chartLayoutPanel.SuspendLayout();
			this.m_targetLayoutPanel.SuspendLayout();
			this.m_dataGroupRadioPanel.SuspendLayout();
			this.m_mainLayoutPanel.SuspendLayout();
			this.m_toolbarLayoutPanel.SuspendLayout();
			this.m_viewLayoutPanel.SuspendLayout();
			this.m_contentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.m_detailDataGridView).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.m_entriesBindingSource).BeginInit();
			this.SuspendLayout();
			this.m_chartLayoutPanel.ColumnCount = 2;
			this.m_chartLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.m_chartLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
			this.m_chartLayoutPanel.Controls.Add(this.m_aggregationLineChart, 0, 0);
			this.m_chartLayoutPanel.Controls.Add(this.m_targetLayoutPanel, 1, 0);
			this.m_chartLayoutPanel.Dock = DockStyle.Fill;
			this.m_chartLayoutPanel.Location = new Point(0, 0);
			this.m_chartLayoutPanel.Margin = new Padding(6);
			this.m_chartLayoutPanel.Name = PayloadLoader.ChartLayoutPanelName();
			this.m_chartLayoutPanel.RowCount = 1;
			this.m_chartLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.m_chartLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 648f));
			this.m_chartLayoutPanel.Size = new Size(1296, 648);
			this.m_chartLayoutPanel.TabIndex = 0;
			this.m_aggregationLineChart.BorderStyle = BorderStyle.FixedSingle;
			this.m_aggregationLineChart.Dock = DockStyle.Fill;
			this.m_aggregationLineChart.Location = new Point(12, 12);
			this.m_aggregationLineChart.Margin = new Padding(12);
			this.m_aggregationLineChart.Name = PayloadLoader.AggregationChartName();
			this.m_aggregationLineChart.Size = new Size(1152, 624);
			this.m_aggregationLineChart.TabIndex = 0;
			this.m_targetLayoutPanel.ColumnCount = 1;
			this.m_targetLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.m_targetLayoutPanel.Controls.Add(this.m_dataGroupRadioPanel, 0, 0);
			this.m_targetLayoutPanel.Dock = DockStyle.Fill;
			this.m_targetLayoutPanel.Location = new Point(1176, 0);
			this.m_targetLayoutPanel.Margin = new Padding(0);
			this.m_targetLayoutPanel.Name = PayloadLoader.TargetLayoutPanelName();
			this.m_targetLayoutPanel.RowCount = 2;
			this.m_targetLayoutPanel.RowStyles.Add(new RowStyle());
			this.m_targetLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.m_targetLayoutPanel.Size = new Size(120, 648);
			this.m_targetLayoutPanel.TabIndex = 3;
			this.m_dataGroupRadioPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.m_dataGroupRadioPanel.ColumnCount = 1;
			this.m_dataGroupRadioPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.m_dataGroupRadioPanel.Controls.Add(this.m_maxSpeedRadioButton, 0, 5);
			this.m_dataGroupRadioPanel.Controls.Add(this.m_speedRadioButton, 0, 4);
			this.m_dataGroupRadioPanel.Controls.Add(this.m_distanceRadioButton, 0, 3);
			this.m_dataGroupRadioPanel.Controls.Add(this.m_fuelRateRadioButton, 0, 2);
			this.m_dataGroupRadioPanel.Controls.Add(this.m_fuelRadioButton, 0, 1);
			this.m_dataGroupRadioPanel.Controls.Add(this.m_fuelEconomyRadioButton, 0, 0);
			this.m_dataGroupRadioPanel.Dock = DockStyle.Fill;
			this.m_dataGroupRadioPanel.Location = new Point(6, 6);
			this.m_dataGroupRadioPanel.Margin = new Padding(6);
			this.m_dataGroupRadioPanel.Name = PayloadLoader.TargetRadioPanelName();
			this.m_dataGroupRadioPanel.RowCount = 6;
			this.m_dataGroupRadioPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 83f));
			this.m_dataGroupRadioPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 83f));
			this.m_dataGroupRadioPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 83f));
			this.m_dataGroupRadioPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 83f));
			this.m_dataGroupRadioPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 83f));
			this.m_dataGroupRadioPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 83f));
			this.m_dataGroupRadioPanel.Size = new Size(108, 512);
			this.m_dataGroupRadioPanel.TabIndex = 2;
			this.m_maxSpeedRadioButton.Appearance = Appearance.Button;
			this.m_maxSpeedRadioButton.AutoSize = true;
			this.m_maxSpeedRadioButton.Dock = DockStyle.Fill;
			this.m_maxSpeedRadioButton.FlatAppearance.BorderSize = 0;
			this.m_maxSpeedRadioButton.Location = new Point(7, 427);
			this.m_maxSpeedRadioButton.Margin = new Padding(6);
			this.m_maxSpeedRadioButton.Name = PayloadLoader.MaxSpeedRadioButtonName();
			this.m_maxSpeedRadioButton.Size = new Size(94, 78);
			this.m_maxSpeedRadioButton.TabIndex = 6;
			this.m_maxSpeedRadioButton.Text = PayloadLoader.MaxSpeedText();
			this.m_maxSpeedRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_maxSpeedRadioButton.UseVisualStyleBackColor = true;
			this.m_maxSpeedRadioButton.CheckedChanged += new EventHandler(this.MaxSpeedRadioButtonCheckedChanged);
			this.m_speedRadioButton.Appearance = Appearance.Button;
			this.m_speedRadioButton.AutoSize = true;
			this.m_speedRadioButton.Dock = DockStyle.Fill;
			this.m_speedRadioButton.FlatAppearance.BorderSize = 0;
			this.m_speedRadioButton.Location = new Point(7, 343);
			this.m_speedRadioButton.Margin = new Padding(6);
			this.m_speedRadioButton.Name = PayloadLoader.SpeedRadioButtonName();
			this.m_speedRadioButton.Size = new Size(94, 71);
			this.m_speedRadioButton.TabIndex = 5;
			this.m_speedRadioButton.Text = PayloadLoader.AverageSpeedText();
			this.m_speedRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_speedRadioButton.UseVisualStyleBackColor = true;
			this.m_speedRadioButton.CheckedChanged += new EventHandler(this.SpeedRadioButtonCheckedChanged);
			this.m_distanceRadioButton.Appearance = Appearance.Button;
			this.m_distanceRadioButton.AutoSize = true;
			this.m_distanceRadioButton.Dock = DockStyle.Fill;
			this.m_distanceRadioButton.FlatAppearance.BorderSize = 0;
			this.m_distanceRadioButton.Location = new Point(7, 259);
			this.m_distanceRadioButton.Margin = new Padding(6);
			this.m_distanceRadioButton.Name = PayloadLoader.DistanceRadioButtonName();
			this.m_distanceRadioButton.Size = new Size(94, 71);
			this.m_distanceRadioButton.TabIndex = 4;
			this.m_distanceRadioButton.Text = PayloadLoader.DistanceButtonText();
			this.m_distanceRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_distanceRadioButton.UseVisualStyleBackColor = true;
			this.m_distanceRadioButton.CheckedChanged += new EventHandler(this.DistanceRadioButtonCheckedChanged);
			this.m_fuelRateRadioButton.Appearance = Appearance.Button;
			this.m_fuelRateRadioButton.AutoSize = true;
			this.m_fuelRateRadioButton.Dock = DockStyle.Fill;
			this.m_fuelRateRadioButton.FlatAppearance.BorderSize = 0;
			this.m_fuelRateRadioButton.Location = new Point(7, 175);
			this.m_fuelRateRadioButton.Margin = new Padding(6);
			this.m_fuelRateRadioButton.Name = PayloadLoader.FuelRateRadioButtonName();
			this.m_fuelRateRadioButton.Size = new Size(94, 71);
			this.m_fuelRateRadioButton.TabIndex = 3;
			this.m_fuelRateRadioButton.Text = PayloadLoader.FuelRateText();
			this.m_fuelRateRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_fuelRateRadioButton.UseVisualStyleBackColor = true;
			this.m_fuelRateRadioButton.CheckedChanged += new EventHandler(this.FuelRateRadioButtonCheckedChanged);
			this.m_fuelRadioButton.Appearance = Appearance.Button;
			this.m_fuelRadioButton.AutoSize = true;
			this.m_fuelRadioButton.Dock = DockStyle.Fill;
			this.m_fuelRadioButton.FlatAppearance.BorderSize = 0;
			this.m_fuelRadioButton.Location = new Point(7, 91);
			this.m_fuelRadioButton.Margin = new Padding(6);
			this.m_fuelRadioButton.Name = PayloadLoader.FuelRadioButtonName();
			this.m_fuelRadioButton.Size = new Size(94, 71);
			this.m_fuelRadioButton.TabIndex = 2;
			this.m_fuelRadioButton.Text = PayloadLoader.FuelText();
			this.m_fuelRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_fuelRadioButton.UseVisualStyleBackColor = true;
			this.m_fuelRadioButton.CheckedChanged += new EventHandler(this.FuelRadioButtonCheckedChanged);
			this.m_fuelEconomyRadioButton.Appearance = Appearance.Button;
			this.m_fuelEconomyRadioButton.AutoSize = true;
			this.m_fuelEconomyRadioButton.Checked = true;
			this.m_fuelEconomyRadioButton.Dock = DockStyle.Fill;
			this.m_fuelEconomyRadioButton.FlatAppearance.BorderSize = 0;
			this.m_fuelEconomyRadioButton.Location = new Point(7, 7);
			this.m_fuelEconomyRadioButton.Margin = new Padding(6);
			this.m_fuelEconomyRadioButton.Name = PayloadLoader.FuelEconomyRadioButtonName();
			this.m_fuelEconomyRadioButton.Size = new Size(94, 71);
			this.m_fuelEconomyRadioButton.TabIndex = 1;
			this.m_fuelEconomyRadioButton.TabStop = true;
			this.m_fuelEconomyRadioButton.Text = PayloadLoader.FuelEconomyButtonText();
			this.m_fuelEconomyRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_fuelEconomyRadioButton.UseVisualStyleBackColor = true;
			this.m_fuelEconomyRadioButton.CheckedChanged += new EventHandler(this.FuelEconomyRadioButtonCheckedChanged);
			this.m_mainLayoutPanel.ColumnCount = 1;
			this.m_mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.m_mainLayoutPanel.Controls.Add(this.m_toolbarLayoutPanel, 0, 0);
			this.m_mainLayoutPanel.Controls.Add(this.m_contentPanel, 0, 1);
			this.m_mainLayoutPanel.Dock = DockStyle.Fill;
			this.m_mainLayoutPanel.Location = new Point(0, 0);
			this.m_mainLayoutPanel.Margin = new Padding(6);
			this.m_mainLayoutPanel.Name = PayloadLoader.MainLayoutPanelName();
			this.m_mainLayoutPanel.RowCount = 2;
			this.m_mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 83f));
			this.m_mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.m_mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.m_mainLayoutPanel.Size = new Size(1296, 731);
			this.m_mainLayoutPanel.TabIndex = 1;
			this.m_toolbarLayoutPanel.ColumnCount = 8;
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.m_toolbarLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.m_toolbarLayoutPanel.Controls.Add(this.m_monthRadioButton, 5, 0);
			this.m_toolbarLayoutPanel.Controls.Add(this.m_weekRadioButton, 4, 0);
			this.m_toolbarLayoutPanel.Controls.Add(this.m_dayRadioButton, 3, 0);
			this.m_toolbarLayoutPanel.Controls.Add(this.m_noGroupingRadioButton, 2, 0);
			this.m_toolbarLayoutPanel.Controls.Add(this.m_intervalAddButton, 1, 0);
			this.m_toolbarLayoutPanel.Controls.Add(this.m_intervalSubtractButton, 6, 0);
			this.m_toolbarLayoutPanel.Controls.Add(this.m_deleteButton, 7, 0);
			this.m_toolbarLayoutPanel.Controls.Add(this.m_viewLayoutPanel, 0, 0);
			this.m_toolbarLayoutPanel.Dock = DockStyle.Fill;
			this.m_toolbarLayoutPanel.Location = new Point(0, 0);
			this.m_toolbarLayoutPanel.Margin = new Padding(0);
			this.m_toolbarLayoutPanel.Name = PayloadLoader.ToolbarLayoutPanelName();
			this.m_toolbarLayoutPanel.RowCount = 1;
			this.m_toolbarLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.m_toolbarLayoutPanel.Size = new Size(1296, 83);
			this.m_toolbarLayoutPanel.TabIndex = 1;
			this.m_monthRadioButton.Appearance = Appearance.Button;
			this.m_monthRadioButton.AutoSize = true;
			this.m_monthRadioButton.Dock = DockStyle.Fill;
			this.m_monthRadioButton.FlatAppearance.BorderSize = 0;
			this.m_monthRadioButton.FlatStyle = FlatStyle.Flat;
			this.m_monthRadioButton.Image = Images.BitmapImage175;
			this.m_monthRadioButton.Location = new Point(754, 6);
			this.m_monthRadioButton.Margin = new Padding(6);
			this.m_monthRadioButton.Name = PayloadLoader.MonthRadioButtonName();
			this.m_monthRadioButton.Size = new Size(88, 71);
			this.m_monthRadioButton.TabIndex = 3;
			this.m_monthRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_monthRadioButton.UseVisualStyleBackColor = true;
			this.m_monthRadioButton.CheckedChanged += new EventHandler(this.MonthRadioButtonCheckedChanged);
			this.m_weekRadioButton.Appearance = Appearance.Button;
			this.m_weekRadioButton.AutoSize = true;
			this.m_weekRadioButton.Dock = DockStyle.Fill;
			this.m_weekRadioButton.FlatAppearance.BorderSize = 0;
			this.m_weekRadioButton.FlatStyle = FlatStyle.Flat;
			this.m_weekRadioButton.Image = Images.BitmapImage095;
			this.m_weekRadioButton.Location = new Point(654, 6);
			this.m_weekRadioButton.Margin = new Padding(6);
			this.m_weekRadioButton.Name = PayloadLoader.WeekRadioButtonName();
			this.m_weekRadioButton.Size = new Size(88, 71);
			this.m_weekRadioButton.TabIndex = 2;
			this.m_weekRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_weekRadioButton.UseVisualStyleBackColor = true;
			this.m_weekRadioButton.CheckedChanged += new EventHandler(this.WeekRadioButtonCheckedChanged);
			this.m_dayRadioButton.Appearance = Appearance.Button;
			this.m_dayRadioButton.AutoSize = true;
			this.m_dayRadioButton.Checked = true;
			this.m_dayRadioButton.Dock = DockStyle.Fill;
			this.m_dayRadioButton.FlatAppearance.BorderSize = 0;
			this.m_dayRadioButton.FlatStyle = FlatStyle.Flat;
			this.m_dayRadioButton.Image = Images.BitmapImage174;
			this.m_dayRadioButton.Location = new Point(554, 6);
			this.m_dayRadioButton.Margin = new Padding(6);
			this.m_dayRadioButton.Name = PayloadLoader.DayRadioButtonName();
			this.m_dayRadioButton.Size = new Size(88, 71);
			this.m_dayRadioButton.TabIndex = 1;
			this.m_dayRadioButton.TabStop = true;
			this.m_dayRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_dayRadioButton.UseVisualStyleBackColor = true;
			this.m_dayRadioButton.CheckedChanged += new EventHandler(this.DayRadioButtonCheckedChanged);
			this.m_noGroupingRadioButton.Appearance = Appearance.Button;
			this.m_noGroupingRadioButton.AutoSize = true;
			this.m_noGroupingRadioButton.Dock = DockStyle.Fill;
			this.m_noGroupingRadioButton.FlatAppearance.BorderSize = 0;
			this.m_noGroupingRadioButton.FlatStyle = FlatStyle.Flat;
			this.m_noGroupingRadioButton.Image = Images.BitmapImage042;
			this.m_noGroupingRadioButton.Location = new Point(454, 6);
			this.m_noGroupingRadioButton.Margin = new Padding(6);
			this.m_noGroupingRadioButton.Name = PayloadLoader.NoGroupingRadioButtonName();
			this.m_noGroupingRadioButton.Size = new Size(88, 71);
			this.m_noGroupingRadioButton.TabIndex = 0;
			this.m_noGroupingRadioButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_noGroupingRadioButton.UseVisualStyleBackColor = true;
			this.m_noGroupingRadioButton.CheckedChanged += new EventHandler(this.NoGroupingRadioButtonCheckedChanged);
			this.m_intervalAddButton.Dock = DockStyle.Fill;
			this.m_intervalAddButton.FlatAppearance.BorderSize = 0;
			this.m_intervalAddButton.FlatStyle = FlatStyle.Flat;
			this.m_intervalAddButton.Image = Images.BitmapImage129;
			this.m_intervalAddButton.Location = new Point(358, 6);
			this.m_intervalAddButton.Margin = new Padding(6);
			this.m_intervalAddButton.Name = PayloadLoader.IntervalAddButtonName();
			this.m_intervalAddButton.Size = new Size(84, 71);
			this.m_intervalAddButton.TabIndex = 5;
			this.m_intervalAddButton.UseVisualStyleBackColor = true;
			this.m_intervalAddButton.Click += new EventHandler(this.IntervalAddButtonClick);
			this.m_intervalSubtractButton.Dock = DockStyle.Fill;
			this.m_intervalSubtractButton.Enabled = false;
			this.m_intervalSubtractButton.FlatAppearance.BorderSize = 0;
			this.m_intervalSubtractButton.FlatStyle = FlatStyle.Flat;
			this.m_intervalSubtractButton.Image = Images.BitmapImage100;
			this.m_intervalSubtractButton.Location = new Point(854, 6);
			this.m_intervalSubtractButton.Margin = new Padding(6);
			this.m_intervalSubtractButton.Name = PayloadLoader.IntervalSubtractButtonName();
			this.m_intervalSubtractButton.Size = new Size(84, 71);
			this.m_intervalSubtractButton.TabIndex = 6;
			this.m_intervalSubtractButton.UseVisualStyleBackColor = true;
			this.m_intervalSubtractButton.Click += new EventHandler(this.IntervalSubtractButtonClick);
			this.m_deleteButton.Dock = DockStyle.Right;
			this.m_deleteButton.FlatAppearance.BorderSize = 0;
			this.m_deleteButton.FlatStyle = FlatStyle.Flat;
			this.m_deleteButton.Image = Images.BitmapImage045;
			this.m_deleteButton.Location = new Point(1210, 6);
			this.m_deleteButton.Margin = new Padding(6);
			this.m_deleteButton.Name = PayloadLoader.DeleteButtonName();
			this.m_deleteButton.Size = new Size(80, 71);
			this.m_deleteButton.TabIndex = 8;
			this.m_deleteButton.UseVisualStyleBackColor = true;
			this.m_deleteButton.Click += new EventHandler(this.DeleteEntryButtonClick);
			this.m_viewLayoutPanel.ColumnCount = 4;
			this.m_viewLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.m_viewLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_viewLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_viewLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.m_viewLayoutPanel.Controls.Add(this.m_colorThemeButton, 0, 0);
			this.m_viewLayoutPanel.Controls.Add(this.m_masterRadioButton, 1, 0);
			this.m_viewLayoutPanel.Controls.Add(this.m_detailRadioButton, 2, 0);
			this.m_viewLayoutPanel.Dock = DockStyle.Fill;
			this.m_viewLayoutPanel.Location = new Point(3, 3);
			this.m_viewLayoutPanel.Name = PayloadLoader.ViewLayoutPanelName();
			this.m_viewLayoutPanel.RowCount = 1;
			this.m_viewLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.m_viewLayoutPanel.Size = new Size(346, 77);
			this.m_viewLayoutPanel.TabIndex = 9;
			this.m_colorThemeButton.Dock = DockStyle.Left;
			this.m_colorThemeButton.FlatAppearance.BorderSize = 0;
			this.m_colorThemeButton.FlatStyle = FlatStyle.Flat;
			this.m_colorThemeButton.Image = Images.BitmapImage018;
			this.m_colorThemeButton.Location = new Point(6, 6);
			this.m_colorThemeButton.Margin = new Padding(6);
			this.m_colorThemeButton.Name = PayloadLoader.ColorThemeButtonName();
			this.m_colorThemeButton.Size = new Size(62, 65);
			this.m_colorThemeButton.TabIndex = 7;
			this.m_colorThemeButton.UseVisualStyleBackColor = true;
			this.m_colorThemeButton.Click += new EventHandler(this.ColorThemeClick);
			this.m_masterRadioButton.Appearance = Appearance.Button;
			this.m_masterRadioButton.AutoSize = true;
			this.m_masterRadioButton.Checked = true;
			this.m_masterRadioButton.Dock = DockStyle.Fill;
			this.m_masterRadioButton.FlatAppearance.BorderSize = 0;
			this.m_masterRadioButton.FlatStyle = FlatStyle.Flat;
			this.m_masterRadioButton.Image = Images.BitmapImage008;
			this.m_masterRadioButton.Location = new Point(132, 3);
			this.m_masterRadioButton.Name = PayloadLoader.MasterRadioButtonName();
			this.m_masterRadioButton.Size = new Size(38, 71);
			this.m_masterRadioButton.TabIndex = 8;
			this.m_masterRadioButton.TabStop = true;
			this.m_masterRadioButton.UseVisualStyleBackColor = true;
			this.m_masterRadioButton.CheckedChanged += new EventHandler(this.ViewRadioButtonCheckedChanged);
			this.m_detailRadioButton.Appearance = Appearance.Button;
			this.m_detailRadioButton.AutoSize = true;
			this.m_detailRadioButton.Dock = DockStyle.Fill;
			this.m_detailRadioButton.FlatAppearance.BorderSize = 0;
			this.m_detailRadioButton.FlatStyle = FlatStyle.Flat;
			this.m_detailRadioButton.Image = Images.BitmapImage074;
			this.m_detailRadioButton.Location = new Point(176, 3);
			this.m_detailRadioButton.Name = PayloadLoader.DetailRadioButtonName();
			this.m_detailRadioButton.Size = new Size(38, 71);
			this.m_detailRadioButton.TabIndex = 9;
			this.m_detailRadioButton.UseVisualStyleBackColor = true;
			this.m_contentPanel.Controls.Add(this.m_detailDataGridView);
			this.m_contentPanel.Controls.Add(this.m_chartLayoutPanel);
			this.m_contentPanel.Dock = DockStyle.Fill;
			this.m_contentPanel.Location = new Point(0, 83);
			this.m_contentPanel.Margin = new Padding(0);
			this.m_contentPanel.Name = PayloadLoader.ContentPanelName();
			this.m_contentPanel.Size = new Size(1296, 648);
			this.m_contentPanel.TabIndex = 3;
			this.m_detailDataGridView.AllowUserToAddRows = false;
			this.m_detailDataGridView.AllowUserToDeleteRows = false;
			this.m_detailDataGridView.AutoGenerateColumns = false;
			this.m_detailDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.m_detailDataGridView.BackgroundColor = Color.WhiteSmoke;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font(PayloadLoader.HeaderFontName(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			this.m_detailDataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.m_detailDataGridView.ColumnHeadersHeight = 26;
			this.m_detailDataGridView.Columns.AddRange(new DataGridViewColumn[]
			{
				this.m_groupColumn,
				this.m_startTimeColumn,
				this.m_endTimeColumn,
				this.m_fuelEconomyColumn,
				this.m_fuelColumn,
				this.m_fuelRateColumn,
				this.m_distanceColumn,
				this.m_averageSpeedColumn,
				this.m_maxSpeedColumn
			});
			this.m_detailDataGridView.DataSource = this.m_entriesBindingSource;
			this.m_detailDataGridView.Dock = DockStyle.Fill;
			this.m_detailDataGridView.Location = new Point(0, 0);
			this.m_detailDataGridView.Margin = new Padding(6);
			this.m_detailDataGridView.Name = PayloadLoader.DetailGridViewName();
			this.m_detailDataGridView.ReadOnly = true;
			this.m_detailDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.m_detailDataGridView.RowTemplate.Height = 25;
			this.m_detailDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.m_detailDataGridView.Size = new Size(1296, 648);
			this.m_detailDataGridView.TabIndex = 3;
			this.m_detailDataGridView.Visible = false;
			this.m_detailDataGridView.SelectionChanged += new EventHandler(this.DetailDataGridViewSelectionChanged);
			this.m_groupColumn.DataPropertyName = PayloadLoader.GroupText();
			this.m_groupColumn.HeaderText = PayloadLoader.GroupText();
			this.m_groupColumn.Name = PayloadLoader.GroupColumnName();
			this.m_groupColumn.ReadOnly = true;
			this.m_startTimeColumn.DataPropertyName = PayloadLoader.StartTimePropertyName();
			this.m_startTimeColumn.HeaderText = PayloadLoader.StartTimeHeaderText();
			this.m_startTimeColumn.Name = PayloadLoader.StartTimeColumnName();
			this.m_startTimeColumn.ReadOnly = true;
			this.m_endTimeColumn.DataPropertyName = PayloadLoader.EndTimePropertyName();
			this.m_endTimeColumn.HeaderText = PayloadLoader.EndTimeHeaderText();
			this.m_endTimeColumn.Name = PayloadLoader.EndTimeColumnName();
			this.m_endTimeColumn.ReadOnly = true;
			this.m_fuelEconomyColumn.DataPropertyName = PayloadLoader.FuelEconomyPropertyName();
			this.m_fuelEconomyColumn.HeaderText = PayloadLoader.FuelEconomyHeaderText();
			this.m_fuelEconomyColumn.Name = PayloadLoader.FuelEconomyColumnName();
			this.m_fuelEconomyColumn.ReadOnly = true;
			this.m_fuelColumn.DataPropertyName = PayloadLoader.FuelText();
			this.m_fuelColumn.HeaderText = PayloadLoader.FuelText();
			this.m_fuelColumn.Name = PayloadLoader.FuelColumnName();
			this.m_fuelColumn.ReadOnly = true;
			this.m_fuelRateColumn.DataPropertyName = PayloadLoader.FuelRatePropertyName();
			this.m_fuelRateColumn.HeaderText = PayloadLoader.FuelRateText();
			this.m_fuelRateColumn.Name = PayloadLoader.FuelRateColumnName();
			this.m_fuelRateColumn.ReadOnly = true;
			this.m_distanceColumn.DataPropertyName = PayloadLoader.ReadText52618Len16();
			this.m_distanceColumn.HeaderText = PayloadLoader.ReadText52618Len16();
			this.m_distanceColumn.Name = PayloadLoader.DistanceColumnName();
			this.m_distanceColumn.ReadOnly = true;
			this.m_averageSpeedColumn.DataPropertyName = PayloadLoader.AverageSpeedPropertyName();
			this.m_averageSpeedColumn.HeaderText = PayloadLoader.AverageSpeedHeaderText();
			this.m_averageSpeedColumn.Name = PayloadLoader.AverageSpeedColumnName();
			this.m_averageSpeedColumn.ReadOnly = true;
			this.m_maxSpeedColumn.DataPropertyName = PayloadLoader.MaxSpeedPropertyName();
			this.m_maxSpeedColumn.HeaderText = PayloadLoader.MaxSpeedText();
			this.m_maxSpeedColumn.Name = PayloadLoader.MaxSpeedColumnName();
			this.m_maxSpeedColumn.ReadOnly = true;
			this.m_entriesBindingSource.DataSource = typeof(TripRecord);
			this.AutoScaleDimensions = new SizeF(12f, 25f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.m_mainLayoutPanel);
			this.Margin = new Padding(6);
			this.Name = PayloadLoader.ControlName();
			this.Size = new Size(1296, 731);
			this.m_chartLayoutPanel.ResumeLayout(false);
			this.m_targetLayoutPanel.ResumeLayout(false);
			this.m_dataGroupRadioPanel.ResumeLayout(false);
			this.m_dataGroupRadioPanel.PerformLayout();
			this.m_mainLayoutPanel.ResumeLayout(false);
			this.m_toolbarLayoutPanel.ResumeLayout(false);
			this.m_toolbarLayoutPanel.PerformLayout();
			this.m_viewLayoutPanel.ResumeLayout(false);
			this.m_viewLayoutPanel.PerformLayout();
			this.m_contentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.m_detailDataGridView).EndInit();
			((System.ComponentModel.ISupportInitialize)this.m_entriesBindingSource).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Runs through the UI dispatcher, so any failure is shown on the error banner instead of
		/// reaching the event raiser.
		/// </summary>
		private void RefreshFromTally()
		{
			try
			{
				this.UpdateDataGrid();
			}
			catch (Exception ex)
			{
				this.DisplayError(ex);
			}
		}
	}
}
