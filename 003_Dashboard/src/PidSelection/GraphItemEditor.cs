/*
 * A WinForms panel that edits one GraphSeries. LoadGraphSeries copies the series' graph number,
 * color, scale factor, offset and Y-axis scaling into text boxes, radio buttons and a color
 * picker, and ApplyChanges parses them back into the same series object. Between those two calls,
 * each TextChanged handler either records a parsed value in its matching field or puts the last
 * accepted value back. The Suggest button fills the axis boxes from a range looked up for the
 * series' PID. Exceptions caught in handlers are shown on the context's error banner.
 */
using Charting;
using Core;
using Forms2;
using HostEvents;
using WelmeBex;
using WelmeBex.Resources.General;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PidSelection {
	public class GraphItemEditor : UserControl, IHasDisplayOptions, WelmeBex.Resources.IApplyResources {
		
		/// <summary>
		/// Set by LoadGraphSeries; ShowError and SuggestButtonClick both read it, so both need a
		/// loaded series.
		/// </summary>
		private Dashboard.IAppContext context;

		private GraphSeries graphSeries;
		
		/// <summary>
		/// Last accepted values for graph number, scale factor, offset and axis limits; the
		/// TextChanged handlers store good input here and restore these values when input does not
		/// parse.
		/// </summary>
		private int graphNumber;
		
		private float scaleFactor;
		
		private float offset;
		
		private double axisMin;

		private double axisMax;
		
		private System.ComponentModel.IContainer components;

		private Label colorLabel;

		private TableLayoutPanel fieldsTable;

		private Label scaleFactorLabel;

		private TextBox scaleFactorTextBox;

		private Label offsetLabel;

		private TextBox offsetTextBox;

		private Label graphNumberLabel;

		private TextBox graphNumberTextBox;

		private TableLayoutPanel mainTable;

		private TableLayoutPanel axisTable;

		private Label axisScalingLabel;

		private Label axisMinLabel;

		private Label axisMaxLabel;

		private TableLayoutPanel scalingModeTable;

		private RadioButton autoRadioButton;

		private RadioButton manualRadioButton;

		private TextBox axisMinTextBox;

		private TextBox axisMaxTextBox;

		private Button suggestButton;

		private WelmeBex.Controls.ColorPickerComboBox colorPicker;
		
		public GraphItemEditor() : base() {
			InitializeComponent();
			// Runs after InitializeComponent so the localized Strings replace the label texts set
			// there.
			ApplyResourceStrings();
		}

		/// <summary>
		/// Must run before ApplyChanges, before TitleText's series branch, and before any handler
		/// that reaches the context. The Suggest button is shown only for a BoundValueSource whose
		/// PID has a DefaultRange.
		/// </summary>
		internal void LoadGraphSeries(Dashboard.IAppContext appContext, GraphSeries series) {
			this.context = appContext;
			this.graphSeries = series;
			bool hasDisplayRange = false;
			hasDisplayRange = series.Item is BoundValueSource && ((BoundValueSource) series.Item).GetPid().DefaultRange != null;
			// Each Text assignment below fires that box's TextChanged handler, which parses the
			// text and may update the matching field; the direct field assignments further down
			// then copy the series values again.
			this.graphNumberTextBox.Text = this.graphSeries.GraphNumber.ToString();
			this.colorPicker.Color = this.graphSeries.PlotColor;
			this.scaleFactorTextBox.Text = this.graphSeries.ScaleFactor.ToString();
			this.offsetTextBox.Text = this.graphSeries.OffsetValue.ToString();
			this.autoRadioButton.Checked = this.graphSeries.AxisScaling.Type == AxisScalingType.Auto;
			this.manualRadioButton.Checked = !this.autoRadioButton.Checked;
			this.axisMinTextBox.Enabled = this.manualRadioButton.Checked;
			this.axisMaxTextBox.Enabled = this.manualRadioButton.Checked;
			this.suggestButton.Enabled = this.manualRadioButton.Checked;
			this.suggestButton.Visible = hasDisplayRange;
			this.axisMinTextBox.Text = this.graphSeries.AxisScaling.Min.ToString();
			this.axisMaxTextBox.Text = this.graphSeries.AxisScaling.Max.ToString();
			this.graphNumber = this.graphSeries.GraphNumber;
			this.scaleFactor = this.graphSeries.ScaleFactor;
			this.offset = this.graphSeries.OffsetValue;
			this.axisMin = this.graphSeries.AxisScaling.Min;
			this.axisMax = this.graphSeries.AxisScaling.Max;
			// When manual Y-axis scaling is not allowed, the whole axis block is hidden, and the
			// earlier Suggest visibility and enabled settings are recomputed to take that flag
			// into account.
			this.axisScalingLabel.Visible = ChartAxes.AllowManualYAxisScaling;
			this.manualRadioButton.Visible = ChartAxes.AllowManualYAxisScaling;
			this.autoRadioButton.Visible = ChartAxes.AllowManualYAxisScaling;
			this.axisMinLabel.Visible = ChartAxes.AllowManualYAxisScaling;
			this.axisMinTextBox.Visible = ChartAxes.AllowManualYAxisScaling;
			this.axisMaxLabel.Visible = ChartAxes.AllowManualYAxisScaling;
			this.axisMaxTextBox.Visible = ChartAxes.AllowManualYAxisScaling;
			this.suggestButton.Visible = hasDisplayRange && ChartAxes.AllowManualYAxisScaling;
			this.suggestButton.Enabled = this.manualRadioButton.Checked && ChartAxes.AllowManualYAxisScaling;
		}
		
		public void ApplyResourceStrings() {
			this.colorLabel.Text = Strings.ColorText;
			this.scaleFactorLabel.Text = Strings.ScaleFactorText;
			this.offsetLabel.Text = Strings.OffsetText;
			this.graphNumberLabel.Text = Strings.GraphNumberText;
			this.axisScalingLabel.Text = Strings.YAxisScalingText;
			this.axisMinLabel.Text = Strings.YAxisMinText;
			this.axisMaxLabel.Text = Strings.YAxisMaxText;
			this.autoRadioButton.Text = Strings.AutoText;
			this.manualRadioButton.Text = Strings.ManualText;
			this.suggestButton.Text = Strings.SuggestMinMaxText;
		}
		
		/// <summary>
		/// Reads the boxes rather than the cached fields. Parse, TryParse and ToString all use the
		/// current culture, so text the handlers accepted parses here; a Parse failure is not
		/// caught and reaches the caller. Min and Max are stored even in Auto mode.
		/// </summary>
		public void ApplyChanges() {
			this.graphSeries.GraphNumber = int.Parse(this.graphNumberTextBox.Text);
			this.graphSeries.PlotColor = this.colorPicker.Color;
			this.graphSeries.ScaleFactor = float.Parse(this.scaleFactorTextBox.Text);
			this.graphSeries.OffsetValue = float.Parse(this.offsetTextBox.Text);
			this.graphSeries.AxisScaling.Type = this.autoRadioButton.Checked ? AxisScalingType.Auto : AxisScalingType.Manual;
			this.graphSeries.AxisScaling.Min = double.Parse(this.axisMinTextBox.Text);
			this.graphSeries.AxisScaling.Max = double.Parse(this.axisMaxTextBox.Text);
		}
		
		private void ShowError(Exception error) {
			this.context.ErrorBanner.DisplayError(error);
		}
		
		/// <summary>
		/// Bigger magnitudes keep fewer decimals: 123.456 gives 123, 3.14159 gives 3.14, and
		/// 0.123456 gives 0.1235. Math.Round rounds halves to even by default, so 12.5 gives 12.
		/// </summary>
		private double RoundForDisplay(double value) {
			if (Math.Abs(value) > 10d) {
				return Math.Round(value);
			}
			if (Math.Abs(value) > 1d) {
				return Math.Round(value, 2);
			}
			return Math.Round(value, 4);
		}

		private void GraphNumberTextChanged(object sender, EventArgs e) {
			try {
				int value;
				// Only 0 to 99 is accepted. Anything else, including an empty box, puts back the
				// stored number, and that assignment raises TextChanged again with text that now
				// passes.
				if (int.TryParse(this.graphNumberTextBox.Text, out value) && value >= 0 && value < 100) {
					this.graphNumber = value;
				}
				else {
					this.graphNumberTextBox.Text = this.graphNumber.ToString();
				}
			}
			catch (Exception ex) {
				ShowError(ex);
			}
		}

		private void ScaleFactorTextChanged(object sender, EventArgs e) {
			try {
				float value;
				// Empty or non-numeric text is replaced at once by the last good value, so the box
				// cannot be left blank.
				if (float.TryParse(this.scaleFactorTextBox.Text, out value)) {
					this.scaleFactor = value;
				}
				else {
					this.scaleFactorTextBox.Text = this.scaleFactor.ToString();
				}
			}
			catch (Exception ex) {
				ShowError(ex);
			}
		}

		private void OffsetTextChanged(object sender, EventArgs e) {
			try {
				float value;
				if (float.TryParse(this.offsetTextBox.Text, out value)) {
					this.offset = value;
				}
				else {
					this.offsetTextBox.Text = this.offset.ToString();
				}
			}
			catch (Exception ex) {
				ShowError(ex);
			}
		}

		/// <summary>
		/// Wired only to the Auto button. Auto and Manual share a container, so checking one
		/// unchecks the other, and switching either way fires this handler. The axis boxes and
		/// Suggest are editable only in Manual mode.
		/// </summary>
		private void AutoRadioCheckedChanged(object sender, EventArgs e) {
			try {
				this.axisMinTextBox.Enabled = this.manualRadioButton.Checked;
				this.axisMaxTextBox.Enabled = this.manualRadioButton.Checked;
				this.suggestButton.Enabled = this.manualRadioButton.Checked;
			}
			catch (Exception ex) {
				ShowError(ex);
			}
		}

		private void AxisMinTextChanged(object sender, EventArgs e) {
			try {
				double value;
				if (double.TryParse(this.axisMinTextBox.Text, out value)) {
					this.axisMin = value;
				}
				else {
					this.axisMinTextBox.Text = this.axisMin.ToString();
				}
			}
			catch (Exception ex) {
				ShowError(ex);
			}
		}

		private void AxisMaxTextChanged(object sender, EventArgs e) {
			try {
				double value;
				if (double.TryParse(this.axisMaxTextBox.Text, out value)) {
					this.axisMax = value;
				}
				else {
					this.axisMaxTextBox.Text = this.axisMax.ToString();
				}
			}
			catch (Exception ex) {
				ShowError(ex);
			}
		}
		
		private void SuggestButtonClick(object sender, EventArgs e) {
			try {
				var source = this.graphSeries.Item as BoundValueSource;
				if (source != null) {
					// The range is found first by the series' PID and then by the current unit
					// system. Any exception from the lookup goes to the banner.
					AxisRange range = this.context.Obd.PidRanges.Find(source.GetPid()).Find(this.context.Obd.Settings.UnitSystem);
					// Setting these texts fires the axis handlers, which store the rounded values
					// as axisMin and axisMax.
					this.axisMinTextBox.Text = RoundForDisplay(range.Minimum).ToString();
					this.axisMaxTextBox.Text = RoundForDisplay(range.Maximum).ToString();
					// Refresh repaints both boxes immediately.
					this.axisMinTextBox.Refresh();
					this.axisMaxTextBox.Refresh();
				}
			}
			catch (Exception ex) {
				ShowError(ex);
			}
		}

		public Icon Icon {
			get {
				return null;
			}
		}

		/// <summary>
		/// Returns the caption alone before a series is loaded; after that, the format from
		/// TitleFormat combines the caption with the series item's text.
		/// </summary>
		public string TitleText {
			get {
				if (this.graphSeries == null) {
					return Strings.GraphItemEditorCaption;
				}
				return string.Format(global::App.PayloadLoader.TitleFormat(), Strings.GraphItemEditorCaption, this.graphSeries.Item.ToString());
			}
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds a two-column layout. The left column holds the graph number, scale factor, offset
		/// and color rows; the right holds the Auto/Manual pair, axis min and max, and the Suggest
		/// button. Auto is checked before its handler is attached, and no text is set after the
		/// text handlers are attached, so none of the handlers runs here.
		/// </summary>
		private void InitializeComponent() {
			this.colorLabel = new Label();
			this.fieldsTable = new TableLayoutPanel();
			this.scaleFactorLabel = new Label();
			this.scaleFactorTextBox = new TextBox();
			this.offsetLabel = new Label();
			this.offsetTextBox = new TextBox();
			this.graphNumberLabel = new Label();
			this.graphNumberTextBox = new TextBox();
			this.colorPicker = new WelmeBex.Controls.ColorPickerComboBox();
			this.mainTable = new TableLayoutPanel();
			this.axisTable = new TableLayoutPanel();
			this.axisScalingLabel = new Label();
			this.axisMinLabel = new Label();
			this.axisMaxLabel = new Label();
			this.scalingModeTable = new TableLayoutPanel();
			this.autoRadioButton = new RadioButton();
			this.manualRadioButton = new RadioButton();
			this.axisMinTextBox = new TextBox();
			this.axisMaxTextBox = new TextBox();
			this.suggestButton = new Button();
			this.fieldsTable.SuspendLayout();
			this.mainTable.SuspendLayout();
			this.axisTable.SuspendLayout();
			this.scalingModeTable.SuspendLayout();
			this.SuspendLayout();
			this.colorLabel.AutoSize = true;
			this.colorLabel.Dock = DockStyle.Fill;
			this.colorLabel.ImeMode = ImeMode.NoControl;
			this.colorLabel.Location = new Point(3, 78);
			this.colorLabel.Name = global::App.PayloadLoader.ColorLabelName();
			this.colorLabel.Size = new Size(76, 28);
			this.colorLabel.TabIndex = 1;
			this.colorLabel.Text = global::App.PayloadLoader.ColorLabelText();
			this.colorLabel.TextAlign = ContentAlignment.MiddleRight;
			this.fieldsTable.ColumnCount = 2;
			this.fieldsTable.ColumnStyles.Add(new ColumnStyle());
			this.fieldsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.fieldsTable.Controls.Add(this.colorLabel, 0, 3);
			this.fieldsTable.Controls.Add(this.scaleFactorLabel, 0, 1);
			this.fieldsTable.Controls.Add(this.scaleFactorTextBox, 1, 1);
			this.fieldsTable.Controls.Add(this.offsetLabel, 0, 2);
			this.fieldsTable.Controls.Add(this.offsetTextBox, 1, 2);
			this.fieldsTable.Controls.Add(this.graphNumberLabel, 0, 0);
			this.fieldsTable.Controls.Add(this.graphNumberTextBox, 1, 0);
			this.fieldsTable.Controls.Add(this.colorPicker, 1, 3);
			this.fieldsTable.Dock = DockStyle.Fill;
			this.fieldsTable.Location = new Point(3, 3);
			this.fieldsTable.Name = global::App.PayloadLoader.FieldsTableName();
			this.fieldsTable.RowCount = 5;
			this.fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
			this.fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
			this.fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
			this.fieldsTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
			this.fieldsTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.fieldsTable.Size = new Size(215, 174);
			this.fieldsTable.TabIndex = 2;
			this.scaleFactorLabel.AutoSize = true;
			this.scaleFactorLabel.Dock = DockStyle.Fill;
			this.scaleFactorLabel.ImeMode = ImeMode.NoControl;
			this.scaleFactorLabel.Location = new Point(3, 26);
			this.scaleFactorLabel.Name = global::App.PayloadLoader.ScaleFactorLabelName();
			this.scaleFactorLabel.Size = new Size(76, 26);
			this.scaleFactorLabel.TabIndex = 2;
			this.scaleFactorLabel.Text = global::App.PayloadLoader.ScaleFactorLabelText();
			this.scaleFactorLabel.TextAlign = ContentAlignment.MiddleRight;
			this.scaleFactorTextBox.Dock = DockStyle.Fill;
			this.scaleFactorTextBox.Location = new Point(85, 29);
			this.scaleFactorTextBox.Name = global::App.PayloadLoader.ScaleFactorTextBoxName();
			this.scaleFactorTextBox.Size = new Size(127, 20);
			this.scaleFactorTextBox.TabIndex = 3;
			this.scaleFactorTextBox.TextChanged += ScaleFactorTextChanged;
			this.offsetLabel.AutoSize = true;
			this.offsetLabel.Dock = DockStyle.Fill;
			this.offsetLabel.ImeMode = ImeMode.NoControl;
			this.offsetLabel.Location = new Point(3, 52);
			this.offsetLabel.Name = global::App.PayloadLoader.OffsetLabelName();
			this.offsetLabel.Size = new Size(76, 26);
			this.offsetLabel.TabIndex = 4;
			this.offsetLabel.Text = global::App.PayloadLoader.OffsetLabelText();
			this.offsetLabel.TextAlign = ContentAlignment.MiddleRight;
			this.offsetTextBox.Dock = DockStyle.Fill;
			this.offsetTextBox.Location = new Point(85, 55);
			this.offsetTextBox.Name = global::App.PayloadLoader.OffsetTextBoxName();
			this.offsetTextBox.Size = new Size(127, 20);
			this.offsetTextBox.TabIndex = 5;
			this.offsetTextBox.TextChanged += OffsetTextChanged;
			this.graphNumberLabel.AutoSize = true;
			this.graphNumberLabel.Dock = DockStyle.Fill;
			this.graphNumberLabel.ImeMode = ImeMode.NoControl;
			this.graphNumberLabel.Location = new Point(3, 0);
			this.graphNumberLabel.Name = global::App.PayloadLoader.GraphNumberLabelName();
			this.graphNumberLabel.Size = new Size(76, 26);
			this.graphNumberLabel.TabIndex = 6;
			this.graphNumberLabel.Text = global::App.PayloadLoader.GraphNumberLabelText();
			this.graphNumberLabel.TextAlign = ContentAlignment.MiddleRight;
			this.graphNumberTextBox.Dock = DockStyle.Fill;
			this.graphNumberTextBox.Location = new Point(85, 3);
			this.graphNumberTextBox.Name = global::App.PayloadLoader.GraphNumberTextBoxName();
			this.graphNumberTextBox.Size = new Size(127, 20);
			this.graphNumberTextBox.TabIndex = 7;
			this.graphNumberTextBox.TextChanged += GraphNumberTextChanged;
			this.colorPicker.Dock = DockStyle.Fill;
			this.colorPicker.Location = new Point(85, 81);
			this.colorPicker.Name = global::App.PayloadLoader.ColorPickerName();
			this.colorPicker.Size = new Size(127, 21);
			this.colorPicker.TabIndex = 8;
			this.colorPicker.Text = global::App.PayloadLoader.ColorPickerText();
			this.mainTable.ColumnCount = 2;
			this.mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.89379f));
			this.mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.10621f));
			this.mainTable.Controls.Add(this.fieldsTable, 0, 0);
			this.mainTable.Controls.Add(this.axisTable, 1, 0);
			this.mainTable.Dock = DockStyle.Fill;
			this.mainTable.Location = new Point(0, 0);
			this.mainTable.Name = global::App.PayloadLoader.MainTableName();
			this.mainTable.RowCount = 1;
			this.mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.mainTable.Size = new Size(472, 180);
			this.mainTable.TabIndex = 3;
			this.axisTable.ColumnCount = 2;
			this.axisTable.ColumnStyles.Add(new ColumnStyle());
			this.axisTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.axisTable.Controls.Add(this.axisScalingLabel, 0, 0);
			this.axisTable.Controls.Add(this.axisMinLabel, 0, 1);
			this.axisTable.Controls.Add(this.axisMaxLabel, 0, 2);
			this.axisTable.Controls.Add(this.scalingModeTable, 1, 0);
			this.axisTable.Controls.Add(this.axisMinTextBox, 1, 1);
			this.axisTable.Controls.Add(this.axisMaxTextBox, 1, 2);
			this.axisTable.Controls.Add(this.suggestButton, 1, 3);
			this.axisTable.Dock = DockStyle.Fill;
			this.axisTable.Location = new Point(224, 3);
			this.axisTable.Name = global::App.PayloadLoader.AxisTableName();
			this.axisTable.RowCount = 5;
			this.axisTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
			this.axisTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
			this.axisTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
			this.axisTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
			this.axisTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.axisTable.Size = new Size(245, 174);
			this.axisTable.TabIndex = 3;
			this.axisScalingLabel.AutoSize = true;
			this.axisScalingLabel.Dock = DockStyle.Fill;
			this.axisScalingLabel.ImeMode = ImeMode.NoControl;
			this.axisScalingLabel.Location = new Point(3, 0);
			this.axisScalingLabel.Name = global::App.PayloadLoader.AxisScalingLabelName();
			this.axisScalingLabel.Size = new Size(74, 26);
			this.axisScalingLabel.TabIndex = 0;
			this.axisScalingLabel.Text = global::App.PayloadLoader.AxisScalingLabelText();
			this.axisScalingLabel.TextAlign = ContentAlignment.MiddleRight;
			this.axisMinLabel.AutoSize = true;
			this.axisMinLabel.Dock = DockStyle.Fill;
			this.axisMinLabel.ImeMode = ImeMode.NoControl;
			this.axisMinLabel.Location = new Point(3, 26);
			this.axisMinLabel.Name = global::App.PayloadLoader.AxisMinLabelName();
			this.axisMinLabel.Size = new Size(74, 26);
			this.axisMinLabel.TabIndex = 1;
			this.axisMinLabel.Text = global::App.PayloadLoader.AxisMinLabelText();
			this.axisMinLabel.TextAlign = ContentAlignment.MiddleRight;
			this.axisMaxLabel.AutoSize = true;
			this.axisMaxLabel.Dock = DockStyle.Fill;
			this.axisMaxLabel.ImeMode = ImeMode.NoControl;
			this.axisMaxLabel.Location = new Point(3, 52);
			this.axisMaxLabel.Name = global::App.PayloadLoader.AxisMaxLabelName();
			this.axisMaxLabel.Size = new Size(74, 26);
			this.axisMaxLabel.TabIndex = 2;
			this.axisMaxLabel.Text = global::App.PayloadLoader.AxisMaxLabelText();
			this.axisMaxLabel.TextAlign = ContentAlignment.MiddleRight;
			this.scalingModeTable.ColumnCount = 2;
			this.scalingModeTable.ColumnStyles.Add(new ColumnStyle());
			this.scalingModeTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.scalingModeTable.Controls.Add(this.autoRadioButton, 0, 0);
			this.scalingModeTable.Controls.Add(this.manualRadioButton, 1, 0);
			this.scalingModeTable.Location = new Point(80, 0);
			this.scalingModeTable.Margin = new Padding(0);
			this.scalingModeTable.Name = global::App.PayloadLoader.ScalingModeTableName();
			this.scalingModeTable.RowCount = 1;
			this.scalingModeTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.scalingModeTable.Size = new Size(165, 26);
			this.scalingModeTable.TabIndex = 3;
			this.autoRadioButton.AutoSize = true;
			this.autoRadioButton.Checked = true;
			this.autoRadioButton.Dock = DockStyle.Fill;
			this.autoRadioButton.ImeMode = ImeMode.NoControl;
			this.autoRadioButton.Location = new Point(3, 3);
			this.autoRadioButton.Name = global::App.PayloadLoader.AutoRadioName();
			this.autoRadioButton.Size = new Size(47, 20);
			this.autoRadioButton.TabIndex = 0;
			this.autoRadioButton.TabStop = true;
			this.autoRadioButton.Text = global::App.PayloadLoader.AutoRadioText();
			this.autoRadioButton.UseVisualStyleBackColor = true;
			this.autoRadioButton.CheckedChanged += AutoRadioCheckedChanged;
			this.manualRadioButton.AutoSize = true;
			this.manualRadioButton.Dock = DockStyle.Fill;
			this.manualRadioButton.ImeMode = ImeMode.NoControl;
			this.manualRadioButton.Location = new Point(56, 3);
			this.manualRadioButton.Name = global::App.PayloadLoader.ManualRadioName();
			this.manualRadioButton.Size = new Size(106, 20);
			this.manualRadioButton.TabIndex = 1;
			this.manualRadioButton.Text = global::App.PayloadLoader.ManualRadioText();
			this.manualRadioButton.UseVisualStyleBackColor = true;
			this.axisMinTextBox.Dock = DockStyle.Fill;
			this.axisMinTextBox.Location = new Point(83, 29);
			this.axisMinTextBox.Name = global::App.PayloadLoader.AxisMinTextBoxName();
			this.axisMinTextBox.Size = new Size(159, 20);
			this.axisMinTextBox.TabIndex = 4;
			this.axisMinTextBox.TextChanged += AxisMinTextChanged;
			this.axisMaxTextBox.Dock = DockStyle.Fill;
			this.axisMaxTextBox.Location = new Point(83, 55);
			this.axisMaxTextBox.Name = global::App.PayloadLoader.AxisMaxTextBoxName();
			this.axisMaxTextBox.Size = new Size(159, 20);
			this.axisMaxTextBox.TabIndex = 5;
			this.axisMaxTextBox.TextChanged += AxisMaxTextChanged;
			this.suggestButton.AutoSize = true;
			this.suggestButton.Dock = DockStyle.Left;
			this.suggestButton.Location = new Point(83, 81);
			this.suggestButton.Name = global::App.PayloadLoader.SuggestButtonName();
			this.suggestButton.Size = new Size(101, 26);
			this.suggestButton.TabIndex = 6;
			this.suggestButton.Text = global::App.PayloadLoader.SuggestButtonText();
			this.suggestButton.UseVisualStyleBackColor = true;
			this.suggestButton.Click += SuggestButtonClick;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.mainTable);
			this.Name = global::App.PayloadLoader.EditorName();
			this.Size = new Size(472, 180);
			this.fieldsTable.ResumeLayout(false);
			this.fieldsTable.PerformLayout();
			this.mainTable.ResumeLayout(false);
			this.axisTable.ResumeLayout(false);
			this.axisTable.PerformLayout();
			this.scalingModeTable.ResumeLayout(false);
			this.scalingModeTable.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
