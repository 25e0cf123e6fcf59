/*
 * Lets a user choose which signals a real-time graph plots and set the graph's display options,
 * editing two settings objects in place. LoadConfiguration must run first: it stores the context,
 * binds the GraphSeriesList into the grid through GraphItemView wrappers, and copies the ChartAxes
 * values into the display-page controls. Signals come from the PID selector, either by button or
 * by its PidChosen event; each gets the next color of a six-color cycle and, without a valid
 * license, the list stops at MaxSignals. The signal list and the binding source are changed side
 * by side so grid rows follow the list. BuildGraphItem and ReadSettings write the control values
 * back into the same objects that were passed in.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Resources;
using General = WelmeBex.Resources.General;

using Charting;
using Dashboard;
using Forms2;
using HostEvents;

namespace PidSelection
{
    /// <summary>
    /// Panel that configures the signals and the display options of a graph.
    /// </summary>
    public partial class GraphConfigPanel : UserControl, IHasDisplayOptions, IProvideButtons, IApplyResources
    {
        /// <summary>
        /// Maximum number of items to allow when referencing inactive values.
        /// </summary>
        internal static readonly int MaxSignals = 4;

        #region Private Fields

        /// <summary>
        /// Possible sampling values.
        /// </summary>
        private static readonly Single[] SupportedSamplingRatesInSeconds = new Single[] { 10, 30, 60, 120 };

        /// <summary>
        /// Class that controls the line colors added when graphing.
        /// </summary>
        private class ColorCycler
        {
            /// <summary>
            /// Array of colors to pick from.
            /// </summary>
            private static Color[] Colors = new Color[] { Color.Red, Color.Navy, Color.Green, Color.Orange, Color.Purple, Color.Turquoise };

            /// <summary>
            /// Current index in the Colors array.
            /// </summary>
            private int _currentIndex;

            /// <summary>
            /// Resets the counter.
            /// </summary>
            public void Reset()
            {
                // Sets the next Next() call to return the first color, Red.
                _currentIndex = 0;
            }

            /// <summary>
            /// Changes the starting index based on the number of rows in the grid.
            /// </summary>
            /// <param name="numRowsInGrid">
            /// > Value to base the calculation on.
            /// </param>
            //======================================================================
            public void SetIndex(int numRowsInGrid)
            {
                // Wraps the row count into the palette, so with six colors 3 rows give index 3
                // (Orange) and 7 rows give index 1 (Navy), continuing the cycle after the existing
                // rows.
                _currentIndex = numRowsInGrid % Colors.Length;
            }

            /// <summary>
            /// Gets the current color and moves on to the next one.
            /// </summary>
            /// <returns>The color to use for the next line.</returns>
            public Color Next()
            {
                // Reads the color first and only then advances, so the color at the current index
                // is the one handed out.
                Color c = Colors[_currentIndex];
                // Advancing through SetIndex applies the modulo, so index 5 (Turquoise) wraps back
                // to 0 (Red) instead of running past the array.
                SetIndex(_currentIndex + 1);
                return c;
            }
        }

        /// <summary>
        /// Data for the current executing context.
        /// </summary>
        private IAppContext _context;

        /// <summary>
        /// Class that manages color attributes.
        /// </summary>
        private ColorCycler _colorManager;

        /// <summary>
        /// Remebers the last valid entry for the sampling time window.
        /// </summary>
        private string _lastTextForTimeWindow;

        /// <summary>
        /// Remeberes if the user is setting the text in code.
        /// </summary>
        private bool _isSettingText;

        /// <summary>
        /// Settings for the generic graph control, changed in place by ReadSettings.
        /// </summary>
        private ChartAxes _generalSettings;

        /// <summary>
        /// Settings of the real time signals, changed in place by BuildGraphItem.
        /// </summary>
        private GraphSeriesList _currentSignalSettings;

        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, hidden until the display
        /// tab is selected, and handed out through GetButtons.
        /// </summary>
        private Button _resetButton;
        /// <summary>
        /// Created after InitializeComponent and inserted into the toolbar at run time, so
        /// ApplyResourceStrings must run after it exists to set its text.
        /// </summary>
        private ToolStripLabel _samplingLabel;
        /// <summary>
        /// Its items are built from SupportedSamplingIntervals in the same order, so a selected
        /// index maps straight back to an enum value.
        /// </summary>
        private ToolStripComboBox _samplingComboBox;
        private System.ComponentModel.IContainer components;
        private ToolStripContainer _toolStripContainer;
        private ToolStrip _mainMenuToolStrip;
        private ToolStripLabel _timeWindowLabel;
        private ToolStripComboBox _timeWindowComboBox;
        private TableLayoutPanel _collectionTableLayoutPanel;
        private TableLayoutPanel _buttonsTableLayoutPanel;
        private Button _addSignalButton;
        private Button _removeSignalButton;
        private ToolStripSeparator _toolStripSeparator1;
        private ToolStripButton _importToolStripMenuItem;
        private ToolStripButton _exportToolStripMenuItem;
        private ToolStripSeparator _toolStripSeparator2;
        private ToolStripDropDownButton _filterToolStripMenuItem;
        private ToolStripMenuItem _supportedPidsMenuItem;
        private TabControl _tabControl;
        private TabPage _collectionPage;
        private TabPage _displayPage;
        private TableLayoutPanel _displayTableLayoutPanel;
        private FlowLayoutPanel _generalFlowLayoutPanel;
        private CheckBox _showXLabelsCheckBox;
        private CheckBox _showLabelsCheckBox;
        private GroupBox _yAxisOptionsGroupBox;
        private FlowLayoutPanel _yAxisFlowLayoutPanel;
        private GroupBox _generalOptionsGroupBox;
        private CheckBox _overlapYAxisCheckBox;
        private GroupBox _colorsOptionsGroupBox;
        private TableLayoutPanel _colorsTableLayoutPanel;
        private Label _graphBackColorLabel;
        private Label _labelBackColorLabel;
        private GroupBox _xAxisOptionsGroupBox;
        private FlowLayoutPanel _xAxisFlowLayoutPanel;
        private CheckBox _xMajorGridCheckbox;
        private CheckBox _xMinorGridCheckbox;
        private CheckBox _yMajorGridCheckbox;
        private CheckBox _yMinorGridCheckbox;
        private Label _legendBackColorLabel;
        private Label _axisColorLabel;
        private Label _legendForeColorLabel;
        private CheckBox _showXAxisDataPointsCheckBox;
        private CheckBox _showLineCheckBox;
        private CheckBox _equateIntervalCheckbox;
        private Label _lineWidthLabel;
        private TableLayoutPanel _lineWidthTableLayoutPanel;
        private NumericUpDown _lineWidthNumericUpDown;
        private CheckBox _adjustYAxisCheckBox;
        private CheckBox _adjustXAxisCheckbox;
        private CheckBox _showYDataValuesCheckBox;
        private CheckBox _showYAxisDataPointsCheckBox;
        /// <summary>
        /// Source of the signals that can be added, both through the add button and through its
        /// PidChosen event.
        /// </summary>
        private PidSelectorDialog _generalPidsControl;
        private ColorPickerComboBox _graphBackColorButton;
        private ColorPickerComboBox _labelBackColorButton;
        private ColorPickerComboBox _legendBackColorButton;
        private ColorPickerComboBox _axisColorButton;
        private ColorPickerComboBox _legendForeColorButton;
        private Button _propertiesButton;
        /// <summary>
        /// Shows one GraphItemView per row; MultiSelect is off, so at most one row is selected at a
        /// time.
        /// </summary>
        private Grids.DoubleBufferedGrid _settingsGrid;
        /// <summary>
        /// Holds GraphItemView wrappers that must stay in step with _currentSignalSettings; every
        /// add or remove touches both.
        /// </summary>
        private BindingSource _currentSettingsBindingSource;
        private DataGridViewTextBoxColumn _inputDataNameColumn;
        private DataGridViewTextBoxColumn _plotNumberColumn;
        private DataGridColorViewColumn _plotColorColumn;
        private DataGridViewCheckBoxColumn _enabledCheckBoxColumn;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphConfigPanel"/> class.
        /// </summary>
        public GraphConfigPanel()
        {
            // The color cycler starts at index 0 until BindRealTimeSettingsAndDisplayList sets it
            // from the grid's row count.
            _colorManager = new ColorCycler();

            // The reset button must exist before the layout code runs because it is not one of the
            // designer-created controls.
            _resetButton = new Button();
            InitializeComponent();

            // The label is created here, after InitializeComponent, so _timeWindowComboBox is
            // already on the toolbar and its position can be found.
            _samplingLabel = new System.Windows.Forms.ToolStripLabel();
            // Insert the sampling label after the TimeWindow
            _mainMenuToolStrip.Items.Insert(_mainMenuToolStrip.Items.IndexOf(_timeWindowComboBox) + 1, _samplingLabel);

            // A fixed 180-pixel width with a drop-down list style, so the user can only pick one
            // of the listed intervals and never type one.
            _samplingComboBox = new System.Windows.Forms.ToolStripComboBox();
            _samplingComboBox.AutoSize = false;
            _samplingComboBox.Width = 180;
            _samplingComboBox.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Insert the sampling after the sampling label
            _mainMenuToolStrip.Items.Insert(_mainMenuToolStrip.Items.IndexOf(_samplingLabel) + 1, _samplingComboBox);

            // Must follow the creation of _samplingLabel, which it writes to, and precede the list
            // filling below.
            ApplyResourceStrings();

            _timeWindowComboBox.BeginUpdate();
            foreach (float time in SupportedSamplingRatesInSeconds)
            {
                // Adds the values 10, 30, 60 and 120 as strings;
                // BindRealTimeSettingsAndDisplayList later parses them back with Single.Parse to
                // look for a match.
                _timeWindowComboBox.Items.Add(time.ToString());
            }
            // Set the first item in the list as the default selected item.
            _timeWindowComboBox.SelectedIndex = 0;
            // Choosing item 0 changes the text, which raises TextChanged and runs
            // timeWindowComboBoxValidating, so _lastTextForTimeWindow starts at "10" instead of
            // null.
            _timeWindowComboBox.EndUpdate();

            _samplingComboBox.BeginUpdate();
            foreach (SamplingIntervals sampleValue in SupportedSamplingIntervals)
            {
                // Each item is the resource description of an enum value, in enum order, so combo
                // positions match SupportedSamplingIntervals positions.
                _samplingComboBox.Items.Add(ResourceUtilities.GetDescription(sampleValue));
            }
            _samplingComboBox.EndUpdate();

            _resetButton.Text = General.Strings.ResetText;
            _resetButton.Visible = false;
            // Only the right margin changes: it is set to the button's own width, leaving that
            // much space beside it.
            _resetButton.Margin = new Padding(_resetButton.Margin.Left, _resetButton.Margin.Top, _resetButton.Width, _resetButton.Margin.Bottom);
            _resetButton.Click += new EventHandler(Reset_Click);

            /*** Subscribe to the events on the grid ***/
            _settingsGrid.SelectionChanged += new EventHandler(OnSelectionChanged);
            // Data errors from the grid go to PresentException, which ignores a null exception.
            _settingsGrid.DataError += new DataGridViewDataErrorEventHandler(OnDataError);
            // A double-click on a cell opens the same editor as the properties button.
            _settingsGrid.CellDoubleClick += new DataGridViewCellEventHandler(EditCurrentSignal);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the directory where graph settings are stored, creating it when missing.
        /// </summary>
        private string Directory
        {
            // _context must already be set by LoadConfiguration, since the path begins with its
            // theme name.
            get
            {
                // Nests the graph settings folder inside the graphs folder inside the theme
                // folder.
                string appDirPath = System.IO.Path.Combine(
                    System.IO.Path.Combine(
                        _context.ThemeName, App.PayloadLoader.GraphsDirectoryName()),
                        App.PayloadLoader.GraphSettingsDirectoryName());

                // The folder is created on every read if missing, so file dialogs can open in it
                // even before anything has been saved.
                DirectoryHelper.EnsureDirectoryExists(appDirPath);

                return appDirPath;
            }
        }

        /// <summary>
        /// Gets all Sampling Intervals.
        /// </summary>
        private SamplingIntervals[] SupportedSamplingIntervals
        {
            get
            {
                // Builds a new array on each read; values come in ascending order of their
                // underlying numbers, which fixes the order the sampling combo items use.
                return (SamplingIntervals[])Enum.GetValues(typeof(SamplingIntervals));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the control with the specific configuration.
        /// </summary>
        /// <param name="context">
        /// >Data for the current executing context.
        /// </param>
        /// <param name="settings">
        /// >Settings for a real time signal graph.
        /// </param>
        /// <param name="generalSettings">
        /// >Settings for generic all purpose graphic control.
        /// </param>
        internal void LoadConfiguration(IAppContext context, GraphSeriesList settings, ChartAxes generalSettings)
        {
            // Stored first because the code below, the Directory property and EditCurrentSignal
            // all read _context.
            _context = context;

            // With no connection the filter button keeps the disabled state set in
            // InitializeComponent.
            if (_context.Obd.GetConnection().IsConnected())
            {
                UpdateFilterButton(_context.Obd.GetVehicleInfo().GetSupportedPids());
            }
            //Load Real Time Signals Settings
            BindRealTimeSettingsAndDisplayList(settings);
            //Load General Graph Settings
            _generalSettings = generalSettings;
            // Copies the ChartAxes values into the display-page controls; ReadSettings later
            // writes them back into this same object.
            LoadGeneralSettings(_generalSettings);
            _generalPidsControl.LoadSession(context);
            // From here on, a PID chosen in the selector is added through SelectPid.
            _generalPidsControl.PidChosen += new EventHandler<PidEventArgs>(SelectPid);
            // These two options are shown only when ChartAxes allows them; the checkbox values are
            // still read and written either way.
            _showLineCheckBox.Visible = ChartAxes.AllowCursors;
            _overlapYAxisCheckBox.Visible = ChartAxes.AllowCombiningYAxes;
        }

        /// <summary>
        /// Applies the localized resource strings to the controls.
        /// </summary>
        //==========================================================
        public void ApplyResourceStrings()
        {
            _timeWindowLabel.Text = General.Strings.TimeWindowSecondsText;
            _importToolStripMenuItem.Text = General.Strings.ImportText;
            _exportToolStripMenuItem.Text = General.Strings.ExportText;
            _supportedPidsMenuItem.Text = General.Strings.SupportedPidsOnlyText;
            _filterToolStripMenuItem.Text = General.Strings.FilterText;
            _collectionPage.Text = General.Strings.CollectionText;
            _yMajorGridCheckbox.Text = General.Strings.MajorGridText;
            _yMinorGridCheckbox.Text = General.Strings.MinorGridText;
            _overlapYAxisCheckBox.Text = General.Strings.IndependentYAxesText;
            _showYDataValuesCheckBox.Text = General.Strings.DisplayLabelsText;
            _adjustYAxisCheckBox.Text = General.Strings.AlignYAxesText;
            _showYAxisDataPointsCheckBox.Text = General.Strings.DisplayYDataValuesText;
            _yAxisOptionsGroupBox.Text = General.Strings.YAxisText;
            _showLabelsCheckBox.Text = General.Strings.DisplayLegendText;
            _showLineCheckBox.Text = General.Strings.DisplayCursorLineText;
            _lineWidthLabel.Text = General.Strings.LineWidthText;
            _generalOptionsGroupBox.Text = General.Strings.GeneralText;
            _graphBackColorLabel.Text = General.Strings.GraphColorText;
            _labelBackColorLabel.Text = General.Strings.BackgroundColorText;
            _legendBackColorLabel.Text = General.Strings.LegendBackColorText;
            _axisColorLabel.Text = General.Strings.AxisColorText;
            _legendForeColorLabel.Text = General.Strings.LegendForeColorText;
            _colorsOptionsGroupBox.Text = General.Strings.ColorsText;
            _xMajorGridCheckbox.Text = General.Strings.MajorGridText;
            _xMinorGridCheckbox.Text = General.Strings.MinorGridText;
            _equateIntervalCheckbox.Text = General.Strings.AutoScaleText;
            _showXLabelsCheckBox.Text = General.Strings.DisplayLabelText;
            _showXAxisDataPointsCheckBox.Text = General.Strings.DisplayNumbersText;
            _adjustXAxisCheckbox.Text = General.Strings.AlignXAxesText;
            _xAxisOptionsGroupBox.Text = General.Strings.XAxisText;
            _displayPage.Text = General.Strings.DisplayText;
            _samplingLabel.Text = General.Strings.SamplingText;
            _inputDataNameColumn.HeaderText = General.Strings.ItemText;
            _plotNumberColumn.HeaderText = General.Strings.GraphNumberText;
            _plotColorColumn.HeaderText = General.Strings.PlotColorText;
            _enabledCheckBoxColumn.HeaderText = General.Strings.EnabledText;
        }

        #region Private Properties

        /// <summary>
        /// Enables or disables the filter button based on the PIDs the device supports.
        /// </summary>
        /// <param name="settings">
        /// The PIDs supported by the device.
        /// </param>
        //===============================================
        private void UpdateFilterButton(Core.PidCodepoint[] settings)
        {
            // An empty array disables the filter drop-down; one or more supported PIDs enable it.
            _filterToolStripMenuItem.Enabled = (settings.Length > 0);
        }

        /// <summary>
        /// Sets the values used to graph the real time signals.
        /// </summary>
        /// <param name="settings">
        /// >Settings for a real time signal graph.
        /// </param>
        //=========================================
        private void BindRealTimeSettingsAndDisplayList(GraphSeriesList settings)
        {
            // Keeps the list itself, not a copy, so later adds, removes, edits and BuildGraphItem
            // all change the caller's object.
            _currentSignalSettings = settings;

            bool found = false;
            // get the list of available items and look for an exact match?
            for (int i = 0; i < _timeWindowComboBox.Items.Count; i++)
            {
                // The comparison is an exact float match against each parsed item, so a stored 60
                // selects the "60" entry.
                if (_currentSignalSettings.GetTimeWindowInSeconds() == Single.Parse(_timeWindowComboBox.Items[i].ToString()))
                {
                    _timeWindowComboBox.SelectedIndex = i;
                    found = true;
                    break;
                }
            }
            // If a match not found, add it to the list as a valid option.
            if (!found)
            {
                // A window that is not in the list, such as 45, is appended as "45" and selected
                // at index 4 after the four defaults.
                _timeWindowComboBox.Items.Add(_currentSignalSettings.GetTimeWindowInSeconds().ToString());
                _timeWindowComboBox.SelectedIndex = _timeWindowComboBox.Items.Count - 1;
            }

            // Looks up the sampling value's position in the enum array, which is the same position
            // as its combo item.
            _samplingComboBox.SelectedIndex = SupportedSamplingIntervals.ToList().IndexOf(settings.Sampling);

            // Binding is suspended while rows are rebuilt so the grid is not refreshed once for
            // each added item.
            _currentSettingsBindingSource.SuspendBinding();

            try
            {
                // Clears only the grid wrappers; the settings list keeps its entries and is
                // replayed into the grid below.
                _currentSettingsBindingSource.Clear();

                foreach (GraphSeries m in _currentSignalSettings)
                {
                    // AddPidToGrid stops adding rows at MaxSignals when the license is not valid,
                    // so the grid can hold fewer rows than the list has entries.
                    AddPidToGrid(m);
                }
            }
            finally
            {
                // Runs in finally so binding is resumed even if building a row throws.
                _currentSettingsBindingSource.ResumeBinding();
            }

            // Selecting the first row lets UpdateButtons enable remove and properties; an empty
            // grid skips this.
            if (_settingsGrid.Rows.Count > 0)
            {
                _settingsGrid.Rows[0].Selected = true;
            }

            // Continues the color cycle after the existing rows, so newly added signals do not
            // start over at red.
            _colorManager.SetIndex(_settingsGrid.Rows.Count);
        }

        /// <summary>
        /// Creates a new set of real time setting.
        /// </summary>
        /// <returns>
        /// The <see cref="GraphSeriesList"/> object with all the settings configured.
        /// </returns>
        //=======================================================
        internal GraphSeriesList BuildGraphItem()
        {
            // This is the same object passed to LoadConfiguration; it is changed in place and
            // returned.
            GraphSeriesList settings = _currentSignalSettings;
            // The time window text has been held between 1 and 36000 by
            // timeWindowComboBoxValidating, so it is parsed as-is here.
            settings.SetTimeWindowInSeconds(float.Parse(_timeWindowComboBox.Text));
            // Maps the selected combo position back to its enum value through the shared ordering.
            settings.Sampling = SupportedSamplingIntervals[_samplingComboBox.SelectedIndex];
            return settings;
        }

        /// <summary>
        /// Sets the current check box values to the specified settings.
        /// </summary>
        /// <param name="settings">
        /// >Settings to controls the created graph image.
        /// </param>
        //===========================================================
        private void LoadGeneralSettings(ChartAxes settings)
        {
            _showXLabelsCheckBox.Checked = settings.GetShowXLabel();
            _showXAxisDataPointsCheckBox.Checked = settings.GetShowXDataValuesValue();
            _showLabelsCheckBox.Checked = settings.GetShowLegend();
            _equateIntervalCheckbox.Checked = settings.GetAutoScale();
            _overlapYAxisCheckBox.Checked = settings.GetOverLapAxes();
            _graphBackColorButton.Color = settings.GetChartAreaBackgroundColor();
            _labelBackColorButton.Color = settings.GetBackgroundColor();
            _legendBackColorButton.Color = settings.GetLegendBackColor();
            _axisColorButton.Color = settings.GetGridColor();
            _legendForeColorButton.Color = settings.GetLegendForeColor();
            _xMajorGridCheckbox.Checked = settings.XAxisGridSettings.GetMajorEnabled();
            _xMinorGridCheckbox.Checked = settings.XAxisGridSettings.GetMinorEnabled();
            _yMajorGridCheckbox.Checked = settings.YAxisGridSettings.GetMajorEnabled();
            _yMinorGridCheckbox.Checked = settings.YAxisGridSettings.GetMinorEnabled();
            _showLineCheckBox.Checked = settings.GetStripLineEnabled();
            // The up-down control accepts 0.5 to 10 in steps of 0.5 (the decimal arrays in
            // InitializeComponent use scale 1 for 0.5), so a stored width outside that range makes
            // this assignment throw.
            _lineWidthNumericUpDown.Value = Convert.ToDecimal(settings.GetCursorLineWidth());
            _adjustYAxisCheckBox.Checked = settings.GetAlignYScaleToHighestAxis();
            _adjustXAxisCheckbox.Checked = settings.GetAlignXScaleToHighestAxis();
            _showYDataValuesCheckBox.Checked = settings.GetShowYLabel();
            _showYAxisDataPointsCheckBox.Checked = settings.GetShowYDataValuesValue();

            // Make sure it is done after all other parameters.
            this.Refresh();
        }

        /// <summary>
        /// Updates the graph settings from the controls.
        /// </summary>
        /// <returns>
        /// The <see cref="ChartAxes"/> object with all the settings configured.
        /// </returns>
        //===========================================================
        public ChartAxes ReadSettings()
        {
            // Writes every display-page control into _generalSettings, the mirror of
            // LoadGeneralSettings, so LoadConfiguration must have run first.
            _generalSettings.SetShowXLabel(_showXLabelsCheckBox.Checked);
            _generalSettings.SetShowXDataValuesValue(_showXAxisDataPointsCheckBox.Checked);
            _generalSettings.SetShowLegend(_showLabelsCheckBox.Checked);
            _generalSettings.SetAutoScale(_equateIntervalCheckbox.Checked);
            _generalSettings.SetOverLapAxes(_overlapYAxisCheckBox.Checked);
            _generalSettings.SetChartAreaBackgroundColor(_graphBackColorButton.Color);
            _generalSettings.SetBackgroundColor(_labelBackColorButton.Color);
            _generalSettings.SetLegendBackColor(_legendBackColorButton.Color);
            _generalSettings.SetGridColor(_axisColorButton.Color);
            _generalSettings.SetLegendForeColor(_legendForeColorButton.Color);
            _generalSettings.XAxisGridSettings.SetMajorEnabled(_xMajorGridCheckbox.Checked);
            _generalSettings.XAxisGridSettings.SetMinorEnabled(_xMinorGridCheckbox.Checked);
            _generalSettings.YAxisGridSettings.SetMajorEnabled(_yMajorGridCheckbox.Checked);
            _generalSettings.YAxisGridSettings.SetMinorEnabled(_yMinorGridCheckbox.Checked);
            _generalSettings.SetStripLineEnabled(_showLineCheckBox.Checked);
            // The up-down value converts to a float, so a width of 2.5 in the control is stored as
            // 2.5f.
            _generalSettings.SetCursorLineWidth(Convert.ToSingle(_lineWidthNumericUpDown.Value));
            _generalSettings.SetAlignYScaleToHighestAxis(_adjustYAxisCheckBox.Checked);
            _generalSettings.SetAlignXScaleToHighestAxis(_adjustXAxisCheckbox.Checked);
            _generalSettings.SetShowYLabel(_showYDataValuesCheckBox.Checked);
            _generalSettings.SetShowYDataValuesValue(_showYAxisDataPointsCheckBox.Checked);
            // Returns the same instance handed to LoadConfiguration, now updated.
            return _generalSettings;
        }

        /// <summary>
        /// Adds the specified item to the graph.
        /// </summary>
        /// <param name="pid">
        /// Content to add.
        /// </param>
        //========================================
        private void AddPidToGrid(GraphSeries pid)
        {
            // A valid license lifts the limit; otherwise a row is added only while the grid has
            // fewer than MaxSignals rows, so with 4 rows a fifth is silently left out.
            if (Api.ApiClient.IsTrial.CurrentLicense.IsValid || _currentSettingsBindingSource.Count < MaxSignals)
            {
                // Wraps the series for the grid; removal later reaches the series again through
                // the wrapper's GraphItem.
                GraphItemView m = new GraphItemView(pid);
                _currentSettingsBindingSource.Add(m);
            }
        }

        /// <summary>
        /// Enables or disables the buttons based on the grid content.
        /// </summary>
        //============================================
        private void UpdateButtons()
        {
            // With MultiSelect off, remove is enabled exactly when one row is selected.
            _removeSignalButton.Enabled = (_settingsGrid.SelectedRows.Count > 0);
            // The properties button needs exactly one selected row, matching the check in
            // _propertiesButton_Click.
            _propertiesButton.Enabled = (_settingsGrid.SelectedRows.Count == 1);
        }

        /// <summary>
        /// Renumbers overlapping signals and warns the user when that happened.
        /// </summary>
        //================================================
        private void NotifyUserSignalsRenumbered()
        {
            // RenumberDuplicates returns true when it changed any numbers; only then are the rows
            // refreshed and the warning shown.
            if (GraphItemExtensions.RenumberDuplicates(_currentSignalSettings))
            {
                // Passing false refreshes the values in the bound rows without rebuilding the
                // column layout.
                _currentSettingsBindingSource.ResetBindings(false);
                MessageBox.Show(this,
                    General.Strings.ProfessionalAddOnRequiredToOverlapMultipleSignalsText,
                    General.Strings.ProfessionalAddOnRequiredCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks if the control has reached the limit for the number of items allows.
        /// </summary>
        /// <returns>
        /// True if the maximum number of allows items has been reached.
        /// </returns>
        //=============================================
        private bool MaximumItemsAdded()
        {
            // Check to see if we are configured to add the item.
            if (!Api.ApiClient.IsTrial.CurrentLicense.IsValid && _currentSignalSettings.GetNumberOfSettings() >= MaxSignals)
            {
                // The check counts the settings list, not the grid rows, and shows the warning
                // before returning true.
                MessageBox.Show(this, General.Strings.ProfessionalAddOnRequiredToAddMoreSignalsText,
                     General.Strings.ProfessionalAddOnRequiredCaption,
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // True tells callers to stop adding; AddSignalButton_Click breaks its loop, so the
                // remaining selected PIDs are skipped.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Allows the user to select the properties of an item to update.
        /// </summary>
        /// <param name="itemToEdit">
        /// The list item to display.
        /// </param>
        //===============================================
        private void EditCurrentSignal(GraphSeries itemToEdit)
        {
            // The dialog host is disposed when the using block ends, whether the user pressed OK
            // or cancelled.
            using (DialogHost settingsForm = new DialogHost())
            {
                GraphItemEditor customControl = new GraphItemEditor();
                // The editor receives the context and the series object itself, so applied changes
                // land directly in the list entry.
                customControl.LoadGraphSeries(_context, itemToEdit);
                settingsForm.SetContent(customControl);

                if (settingsForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Changes are applied only on OK; cancelling leaves the series as it was.
                    customControl.ApplyChanges();
                    _currentSettingsBindingSource.ResetBindings(false);
                    // After an edit, overlapping plot numbers are renumbered and the user is
                    // warned, unlike when adding, which renumbers without a message.
                    NotifyUserSignalsRenumbered();
                }
            }
        }

        /// <summary>
        /// Present the error to the user.
        /// </summary>
        /// <param name="ex">
        /// Exception to report.
        /// </param>
        //=============================
        private void PresentException(Exception ex)
        {
            // The grid's DataError event may carry no exception, in which case nothing is shown.
            if (ex != null)
            {
                MessageBox.Show(this, ex.Message, General.Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Event handler for validating the time window text. Invalid text is replaced by the last valid entry.
        /// </summary>
        //==============================================
        private void timeWindowComboBoxValidating(object sender, EventArgs e)
        {
            try
            {
                // Setting Text below raises TextChanged again; this flag keeps that nested call
                // from validating the restored text.
                if (!_isSettingText)
                {
                    float f;
                    // Accepts numbers from 1 to 36000 only; "abc", "0.5" or an empty box all fail,
                    // so deleting every character restores the last valid value.
                    if (!float.TryParse(_timeWindowComboBox.Text, out f) || f < 1 || f > 36000)
                    {
                        _isSettingText = true;
                        // Puts the last accepted text back, for example turning "abc" into "10"
                        // right after startup.
                        _timeWindowComboBox.Text = _lastTextForTimeWindow;
                        _isSettingText = false;
                    }
                    else
                    {
                        // Every valid keystroke becomes the new fallback, so typing "4" then "45"
                        // stores "4" and then "45".
                        _lastTextForTimeWindow = _timeWindowComboBox.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Browse for a settings file and load it into the list.
        /// </summary>
        //=====================================================
        private void loadButton_Click(object o, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    // The dialog filter is built by inserting the settings file extension into a
                    // format string.
                    dlg.DefaultExt = GraphSeriesList.GetExtension();
                    dlg.Filter = String.Format(App.PayloadLoader.GraphSettingsFileFilter(), GraphSeriesList.GetExtension());
                    dlg.InitialDirectory = Directory; // Get Directory each time, in case user connect to different vehicles

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Trims the loaded list to the allowed signal count before it replaces the
                        // current list and rebuilds the grid, time window and sampling selection.
                        BindRealTimeSettingsAndDisplayList(GraphItemExtensions.TrimToLimit(GraphSeriesList.Load(dlg.FileName)));
                    }
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Browse for a filename and save the settings to it.
        /// </summary>
        //=====================================================
        private void saveButton_Click(object o, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    // Reading Directory also creates the folder when it is missing.
                    dlg.InitialDirectory = Directory;
                    dlg.DefaultExt = GraphSeriesList.GetExtension();
                    dlg.Filter = String.Format(App.PayloadLoader.GraphSettingsFileFilter(), GraphSeriesList.GetExtension());

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Saves the list as it stands; the time window and sampling combo values
                        // reach the list only through BuildGraphItem.
                        _currentSignalSettings.Save(dlg.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Adds the selected Item to the list.
        /// </summary>
        //================================================
        private void AddSignalButton_Click(object o, EventArgs e)
        {
            try
            {
                // Binding is suspended for the whole batch, so the grid catches up once when the
                // loop ends.
                _currentSettingsBindingSource.SuspendBinding();
                try
                {
                    foreach (DataMapping signalItem in _generalPidsControl.GetSelectedPids())
                    {
                        // PIDs already in the list are skipped without a message.
                        if (!_currentSignalSettings.Contains(signalItem))
                        {
                            // Checked only for new PIDs, so a PID already present never triggers
                            // the limit warning.
                            if (MaximumItemsAdded())
                            {
                                break;
                            }

                            // Each new series takes the next color of the cycle, whatever color
                            // the previous row had.
                            GraphSeries settings = new GraphSeries(signalItem, _colorManager.Next());
                            _currentSignalSettings.Add(settings);
                            // Renumbers right after each add so overlapping plot numbers never
                            // stay in the list; no warning is shown here.
                            GraphItemExtensions.RenumberDuplicates(_currentSignalSettings);
                            AddPidToGrid(settings);
                        }
                    }
                }
                finally
                {
                    // In finally so binding resumes even when an add throws.
                    _currentSettingsBindingSource.ResumeBinding();
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Removes the selected Item to the list.
        /// </summary>
        //================================================
        private void RemoveSignalButton_Click(object o, EventArgs e)
        {
            try
            {
                // Nothing happens when no row is selected, which the disabled remove button
                // already prevents in normal use.
                if (_settingsGrid.SelectedRows.Count > 0)
                {
                    _currentSettingsBindingSource.SuspendBinding();
                    try
                    {
                        foreach (DataGridViewRow row in _settingsGrid.SelectedRows)
                        {
                            GraphItemView aSetting = (GraphItemView)row.DataBoundItem;
                            // Removes the underlying series from the list first, then the grid
                            // wrapper, keeping the two in step.
                            _currentSignalSettings.Remove(aSetting.GraphItem);
                            _currentSettingsBindingSource.Remove(aSetting);
                        }
                    }
                    finally
                    {
                        _currentSettingsBindingSource.ResumeBinding();
                    }
                    // The selection is gone after the removal, so the buttons are re-evaluated
                    // here.
                    UpdateButtons();
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Allows the user to change the displayed data.
        /// </summary>
        //==========================================
        private void _propertiesButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a single selection opens the editor; this matches the enabled state set in
                // UpdateButtons.
                if (_settingsGrid.SelectedRows.Count == 1)
                {
                    // Reaches the series through the wrapper bound to the row, so the editor works
                    // on the list entry itself.
                    GraphSeries settings = ((GraphItemView)_settingsGrid.SelectedRows[0].DataBoundItem).GraphItem;
                    EditCurrentSignal(settings);
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Present the error to the user.
        /// </summary>
        //===========================
        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the grid's data error in a message box instead of the grid's default handling.
            PresentException(e.Exception);
        }

        /// <summary>
        /// Handles the SelectionChanged event of the grid.
        /// </summary>
        //============================================
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the remove and properties buttons in line with the new selection.
                UpdateButtons();
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Edits the signal of the double-clicked row.
        /// </summary>
        //===========================
        private void EditCurrentSignal(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicking a column header gives row index -1, which has no bound item and
                // is ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }

                // Goes through the same editor path as the properties button.
                GraphSeries settings = ((GraphItemView)_settingsGrid.Rows[e.RowIndex].DataBoundItem).GraphItem;
                EditCurrentSignal(settings);
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Handle the event for adding a new item.
        /// </summary>
        //======================================
        private void SelectPid(object sender, PidEventArgs e)
        {
            try
            {
                DataMapping pidItem = e.Pid;
                // A PID already in the list is ignored, as in AddSignalButton_Click.
                if (!_currentSignalSettings.Contains(pidItem))
                {
                    // MaximumItemsAdded shows its own warning when the limit is reached, so
                    // nothing is added and nothing more is needed here.
                    if (!MaximumItemsAdded())
                    {
                        GraphSeries settings = new GraphSeries(pidItem, _colorManager.Next());
                        _currentSignalSettings.Add(settings);
                        // The list is renumbered before the row is added, so the new row shows the
                        // final plot number.
                        GraphItemExtensions.RenumberDuplicates(_currentSignalSettings);
                        AddPidToGrid(settings);
                    }
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Limit the supported PIDs to the ones offered by the OBD device.
        /// </summary>
        //=====================================================
        private void LimitSupportedPidsMenuItemClick(object o, EventArgs e)
        {
            try
            {
                // A checked menu item turns the selector's filter on; it starts checked, matching
                // the selector's initial FilterEnabled value.
                _generalPidsControl.FilterEnabled = _supportedPidsMenuItem.Checked;
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        /// <summary>
        /// Handles the <see cref="TabControl.SelectedIndexChanged"/> event.
        /// </summary>
        //============================================
        private void _tabControl_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 1 is the display page, the second tab added; the reset button only resets
                // display settings, so it is shown only there.
                _resetButton.Visible = (_tabControl.SelectedIndex == 1);
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }

        #endregion

        #region IHasDisplayOptions Members

        /// <summary>
        /// Gets the icon for the graph configuration control.
        /// </summary>
        //==============================
        public Icon Icon
        {
            get
            {
                return App.Localization.Images.IconImage071;
            }
        }

        /// <summary>
        /// Gets the title of the control.
        /// </summary>
        //================================
        public string TitleText
        {
            get
            {
                return General.Strings.GraphConfigurationCaption;
            }
        }

        #endregion

        #region IProvideButtons

        /// <summary>
        /// Gets the buttons for the IProvideButtons interface.
        /// </summary>
        //==============================
        public Button[] GetButtons()
        {
            // Returns the same reset button instance on each call, so visibility set by the tab
            // handler applies wherever that button is shown.
            return new Button[] { _resetButton };
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the binding source created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            _toolStripContainer = new ToolStripContainer();
            _collectionTableLayoutPanel = new TableLayoutPanel();
            _settingsGrid = new Grids.DoubleBufferedGrid();
            _currentSettingsBindingSource = new BindingSource(components);
            _generalPidsControl = new PidSelectorDialog();
            _buttonsTableLayoutPanel = new TableLayoutPanel();
            _addSignalButton = new Button();
            _removeSignalButton = new Button();
            _propertiesButton = new Button();
            _mainMenuToolStrip = new ToolStrip();
            _timeWindowLabel = new ToolStripLabel();
            _timeWindowComboBox = new ToolStripComboBox();
            _toolStripSeparator1 = new ToolStripSeparator();
            _importToolStripMenuItem = new ToolStripButton();
            _exportToolStripMenuItem = new ToolStripButton();
            _toolStripSeparator2 = new ToolStripSeparator();
            _filterToolStripMenuItem = new ToolStripDropDownButton();
            _supportedPidsMenuItem = new ToolStripMenuItem();
            _tabControl = new TabControl();
            _collectionPage = new TabPage();
            _displayPage = new TabPage();
            _displayTableLayoutPanel = new TableLayoutPanel();
            _yAxisOptionsGroupBox = new GroupBox();
            _yAxisFlowLayoutPanel = new FlowLayoutPanel();
            _yMajorGridCheckbox = new CheckBox();
            _yMinorGridCheckbox = new CheckBox();
            _overlapYAxisCheckBox = new CheckBox();
            _showYDataValuesCheckBox = new CheckBox();
            _adjustYAxisCheckBox = new CheckBox();
            _showYAxisDataPointsCheckBox = new CheckBox();
            _generalOptionsGroupBox = new GroupBox();
            _generalFlowLayoutPanel = new FlowLayoutPanel();
            _showLabelsCheckBox = new CheckBox();
            _showLineCheckBox = new CheckBox();
            _lineWidthTableLayoutPanel = new TableLayoutPanel();
            _lineWidthNumericUpDown = new NumericUpDown();
            _lineWidthLabel = new Label();
            _colorsOptionsGroupBox = new GroupBox();
            _colorsTableLayoutPanel = new TableLayoutPanel();
            _graphBackColorLabel = new Label();
            _labelBackColorLabel = new Label();
            _legendBackColorLabel = new Label();
            _axisColorLabel = new Label();
            _legendForeColorLabel = new Label();
            _graphBackColorButton = new ColorPickerComboBox();
            _labelBackColorButton = new ColorPickerComboBox();
            _legendBackColorButton = new ColorPickerComboBox();
            _axisColorButton = new ColorPickerComboBox();
            _legendForeColorButton = new ColorPickerComboBox();
            _xAxisOptionsGroupBox = new GroupBox();
            _xAxisFlowLayoutPanel = new FlowLayoutPanel();
            _xMajorGridCheckbox = new CheckBox();
            _xMinorGridCheckbox = new CheckBox();
            _equateIntervalCheckbox = new CheckBox();
            _showXLabelsCheckBox = new CheckBox();
            _showXAxisDataPointsCheckBox = new CheckBox();
            _adjustXAxisCheckbox = new CheckBox();
            _inputDataNameColumn = new DataGridViewTextBoxColumn();
            _plotNumberColumn = new DataGridViewTextBoxColumn();
            _plotColorColumn = new DataGridColorViewColumn();
            _enabledCheckBoxColumn = new DataGridViewCheckBoxColumn();
            _toolStripContainer.ContentPanel.SuspendLayout();
            _toolStripContainer.TopToolStripPanel.SuspendLayout();
            _toolStripContainer.SuspendLayout();
            _collectionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_settingsGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_currentSettingsBindingSource).BeginInit();
            _buttonsTableLayoutPanel.SuspendLayout();
            _mainMenuToolStrip.SuspendLayout();
            _tabControl.SuspendLayout();
            _collectionPage.SuspendLayout();
            _displayPage.SuspendLayout();
            _displayTableLayoutPanel.SuspendLayout();
            _yAxisOptionsGroupBox.SuspendLayout();
            _yAxisFlowLayoutPanel.SuspendLayout();
            _generalOptionsGroupBox.SuspendLayout();
            _generalFlowLayoutPanel.SuspendLayout();
            _lineWidthTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_lineWidthNumericUpDown).BeginInit();
            _colorsOptionsGroupBox.SuspendLayout();
            _colorsTableLayoutPanel.SuspendLayout();
            _xAxisOptionsGroupBox.SuspendLayout();
            _xAxisFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // _toolStripContainer
            //
            _toolStripContainer.ContentPanel.Controls.Add(_collectionTableLayoutPanel);
            _toolStripContainer.ContentPanel.Margin = new Padding(6);
            _toolStripContainer.ContentPanel.Size = new Size(1530, 899);
            _toolStripContainer.Dock = DockStyle.Fill;
            _toolStripContainer.Location = new Point(6, 6);
            _toolStripContainer.Margin = new Padding(6);
            _toolStripContainer.Name = App.PayloadLoader.ToolStripContainerName();
            _toolStripContainer.Size = new Size(1530, 939);
            _toolStripContainer.TabIndex = 0;
            _toolStripContainer.TopToolStripPanel.Controls.Add(_mainMenuToolStrip);
            //
            // _collectionTableLayoutPanel
            //
            _collectionTableLayoutPanel.ColumnCount = 1;
            _collectionTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _collectionTableLayoutPanel.Controls.Add(_settingsGrid, 0, 2);
            _collectionTableLayoutPanel.Controls.Add(_generalPidsControl, 0, 0);
            _collectionTableLayoutPanel.Controls.Add(_buttonsTableLayoutPanel, 0, 1);
            _collectionTableLayoutPanel.Dock = DockStyle.Fill;
            _collectionTableLayoutPanel.Location = new Point(0, 0);
            _collectionTableLayoutPanel.Margin = new Padding(6);
            _collectionTableLayoutPanel.Name = App.PayloadLoader.CollectionLayoutName();
            _collectionTableLayoutPanel.RowCount = 3;
            _collectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            _collectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            _collectionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            _collectionTableLayoutPanel.Size = new Size(1530, 899);
            _collectionTableLayoutPanel.TabIndex = 0;
            //
            // _settingsGrid
            //
            _settingsGrid.AllowUserToAddRows = false;
            _settingsGrid.AllowUserToDeleteRows = false;
            _settingsGrid.AutoGenerateColumns = false;
            _settingsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _settingsGrid.BackgroundColor = Color.WhiteSmoke;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font(App.PayloadLoader.HeaderFontName(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            _settingsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            _settingsGrid.ColumnHeadersHeight = 26;
            _settingsGrid.Columns.AddRange(new DataGridViewColumn[] { _inputDataNameColumn, _plotNumberColumn, _plotColorColumn, _enabledCheckBoxColumn });
            _settingsGrid.DataSource = _currentSettingsBindingSource;
            _settingsGrid.Dock = DockStyle.Fill;
            _settingsGrid.Location = new Point(6, 571);
            _settingsGrid.Margin = new Padding(6);
            _settingsGrid.MultiSelect = false;
            _settingsGrid.Name = App.PayloadLoader.SettingsGridName();
            _settingsGrid.ReadOnly = false;
            _settingsGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            _settingsGrid.RowTemplate.Height = 25;
            _settingsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _settingsGrid.Size = new Size(1518, 322);
            _settingsGrid.TabIndex = 4;
            //
            // _currentSettingsBindingSource
            //
            _currentSettingsBindingSource.DataSource = typeof(GraphItemView);
            //
            // _generalPidsControl
            //
            _generalPidsControl.Dock = DockStyle.Fill;
            _generalPidsControl.Location = new Point(12, 12);
            _generalPidsControl.Margin = new Padding(12);
            _generalPidsControl.MultiSelect = false;
            _generalPidsControl.Name = App.PayloadLoader.PidSelectorName();
            _generalPidsControl.FilterEnabled = true;
            _generalPidsControl.Size = new Size(1506, 476);
            _generalPidsControl.TabIndex = 3;
            //
            // _buttonsTableLayoutPanel
            //
            _buttonsTableLayoutPanel.ColumnCount = 7;
            _buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            _buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            _buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            _buttonsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _buttonsTableLayoutPanel.Controls.Add(_addSignalButton, 1, 0);
            _buttonsTableLayoutPanel.Controls.Add(_removeSignalButton, 3, 0);
            _buttonsTableLayoutPanel.Controls.Add(_propertiesButton, 5, 0);
            _buttonsTableLayoutPanel.Dock = DockStyle.Fill;
            _buttonsTableLayoutPanel.Location = new Point(0, 500);
            _buttonsTableLayoutPanel.Margin = new Padding(0);
            _buttonsTableLayoutPanel.Name = App.PayloadLoader.ButtonsLayoutName();
            _buttonsTableLayoutPanel.RowCount = 1;
            _buttonsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _buttonsTableLayoutPanel.Size = new Size(1530, 65);
            _buttonsTableLayoutPanel.TabIndex = 1;
            //
            // _addSignalButton
            //
            _addSignalButton.Dock = DockStyle.Fill;
            _addSignalButton.Image = App.Localization.Images.BitmapImage003;
            _addSignalButton.ImeMode = ImeMode.NoControl;
            _addSignalButton.Location = new Point(597, 2);
            _addSignalButton.Margin = new Padding(2);
            _addSignalButton.Name = App.PayloadLoader.AddSignalButtonName();
            _addSignalButton.Size = new Size(96, 61);
            _addSignalButton.TabIndex = 0;
            _addSignalButton.UseVisualStyleBackColor = true;
            _addSignalButton.Click += new EventHandler(AddSignalButton_Click);
            //
            // _removeSignalButton
            //
            _removeSignalButton.Dock = DockStyle.Fill;
            _removeSignalButton.Image = App.Localization.Images.BitmapImage044;
            _removeSignalButton.ImeMode = ImeMode.NoControl;
            _removeSignalButton.Location = new Point(717, 2);
            _removeSignalButton.Margin = new Padding(2);
            _removeSignalButton.Name = App.PayloadLoader.RemoveSignalButtonName();
            _removeSignalButton.Size = new Size(96, 61);
            _removeSignalButton.TabIndex = 1;
            _removeSignalButton.UseVisualStyleBackColor = true;
            _removeSignalButton.Click += new EventHandler(RemoveSignalButton_Click);
            //
            // _propertiesButton
            //
            _propertiesButton.Dock = DockStyle.Fill;
            _propertiesButton.Image = App.Localization.Images.BitmapImage056;
            _propertiesButton.ImeMode = ImeMode.NoControl;
            _propertiesButton.Location = new Point(837, 2);
            _propertiesButton.Margin = new Padding(2);
            _propertiesButton.Name = App.PayloadLoader.PropertiesButtonName();
            _propertiesButton.Size = new Size(96, 61);
            _propertiesButton.TabIndex = 3;
            _propertiesButton.UseVisualStyleBackColor = true;
            _propertiesButton.Click += new EventHandler(_propertiesButton_Click);
            //
            // _mainMenuToolStrip
            //
            _mainMenuToolStrip.Dock = DockStyle.None;
            _mainMenuToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _mainMenuToolStrip.ImageScalingSize = new Size(16, 16);
            _mainMenuToolStrip.Items.AddRange(new ToolStripItem[] { _timeWindowLabel, _timeWindowComboBox, _toolStripSeparator1, _importToolStripMenuItem, _exportToolStripMenuItem, _toolStripSeparator2, _filterToolStripMenuItem });
            _mainMenuToolStrip.Location = new Point(0, 0);
            _mainMenuToolStrip.Name = App.PayloadLoader.MainToolStripName();
            _mainMenuToolStrip.Size = new Size(1530, 40);
            _mainMenuToolStrip.Stretch = true;
            _mainMenuToolStrip.TabIndex = 0;
            //
            // _timeWindowLabel
            //
            _timeWindowLabel.Name = App.PayloadLoader.TimeWindowLabelName();
            _timeWindowLabel.Size = new Size(269, 37);
            _timeWindowLabel.Text = App.PayloadLoader.TimeWindowLabelText();
            //
            // _timeWindowComboBox
            //
            _timeWindowComboBox.Name = App.PayloadLoader.TimeWindowComboBoxName();
            _timeWindowComboBox.Size = new Size(75, 40);
            _timeWindowComboBox.TextChanged += new EventHandler(timeWindowComboBoxValidating);
            //
            // _toolStripSeparator1
            //
            _toolStripSeparator1.Name = App.PayloadLoader.FirstSeparatorName();
            _toolStripSeparator1.Size = new Size(6, 40);
            //
            // _importToolStripMenuItem
            //
            _importToolStripMenuItem.Image = App.Localization.Images.BitmapImage078;
            _importToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            _importToolStripMenuItem.Name = App.PayloadLoader.ImportButtonName();
            _importToolStripMenuItem.Size = new Size(122, 37);
            _importToolStripMenuItem.Text = App.PayloadLoader.ImportButtonText();
            _importToolStripMenuItem.Click += new EventHandler(loadButton_Click);
            //
            // _exportToolStripMenuItem
            //
            _exportToolStripMenuItem.Image = App.Localization.Images.BitmapImage064;
            _exportToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            _exportToolStripMenuItem.Name = App.PayloadLoader.ExportButtonName();
            _exportToolStripMenuItem.Size = new Size(118, 37);
            _exportToolStripMenuItem.Text = App.PayloadLoader.ExportButtonText();
            _exportToolStripMenuItem.Click += new EventHandler(saveButton_Click);
            //
            // _toolStripSeparator2
            //
            _toolStripSeparator2.Name = App.PayloadLoader.SecondSeparatorName();
            _toolStripSeparator2.Size = new Size(6, 40);
            //
            // _filterToolStripMenuItem
            //
            _filterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { _supportedPidsMenuItem });
            _filterToolStripMenuItem.Enabled = false;
            _filterToolStripMenuItem.Image = App.Localization.Images.BitmapImage069;
            _filterToolStripMenuItem.ImageTransparentColor = Color.Magenta;
            _filterToolStripMenuItem.Name = App.PayloadLoader.FilterButtonName();
            _filterToolStripMenuItem.Size = new Size(122, 37);
            _filterToolStripMenuItem.Text = App.PayloadLoader.FilterButtonText();
            //
            // _supportedPidsMenuItem
            //
            _supportedPidsMenuItem.Checked = true;
            _supportedPidsMenuItem.CheckOnClick = true;
            _supportedPidsMenuItem.CheckState = CheckState.Checked;
            _supportedPidsMenuItem.Name = App.PayloadLoader.SupportedPidsMenuItemName();
            _supportedPidsMenuItem.Size = new Size(336, 38);
            _supportedPidsMenuItem.Text = App.PayloadLoader.SupportedPidsMenuItemText();
            _supportedPidsMenuItem.CheckedChanged += new EventHandler(LimitSupportedPidsMenuItemClick);
            //
            // _tabControl
            //
            _tabControl.Controls.Add(_collectionPage);
            _tabControl.Controls.Add(_displayPage);
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.Location = new Point(0, 0);
            _tabControl.Margin = new Padding(6);
            _tabControl.Name = App.PayloadLoader.TabControlName();
            _tabControl.SelectedIndex = 0;
            _tabControl.Size = new Size(1558, 998);
            _tabControl.TabIndex = 2;
            _tabControl.SelectedIndexChanged += new EventHandler(_tabControl_PropertyChanged);
            //
            // _collectionPage
            //
            _collectionPage.Controls.Add(_toolStripContainer);
            _collectionPage.Location = new Point(8, 39);
            _collectionPage.Margin = new Padding(6);
            _collectionPage.Name = App.PayloadLoader.CollectionPageName();
            _collectionPage.Padding = new Padding(6);
            _collectionPage.Size = new Size(1542, 951);
            _collectionPage.TabIndex = 0;
            _collectionPage.Text = App.PayloadLoader.CollectionPageText();
            _collectionPage.UseVisualStyleBackColor = true;
            //
            // _displayPage
            //
            _displayPage.Controls.Add(_displayTableLayoutPanel);
            _displayPage.Location = new Point(8, 39);
            _displayPage.Margin = new Padding(6);
            _displayPage.Name = App.PayloadLoader.DisplayPageName();
            _displayPage.Padding = new Padding(6);
            _displayPage.Size = new Size(1542, 951);
            _displayPage.TabIndex = 1;
            _displayPage.Text = App.PayloadLoader.DisplayPageText();
            _displayPage.UseVisualStyleBackColor = true;
            //
            // _displayTableLayoutPanel
            //
            _displayTableLayoutPanel.ColumnCount = 2;
            _displayTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _displayTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _displayTableLayoutPanel.Controls.Add(_yAxisOptionsGroupBox, 1, 0);
            _displayTableLayoutPanel.Controls.Add(_generalOptionsGroupBox, 1, 1);
            _displayTableLayoutPanel.Controls.Add(_colorsOptionsGroupBox, 0, 1);
            _displayTableLayoutPanel.Controls.Add(_xAxisOptionsGroupBox, 0, 0);
            _displayTableLayoutPanel.Dock = DockStyle.Fill;
            _displayTableLayoutPanel.Location = new Point(6, 6);
            _displayTableLayoutPanel.Margin = new Padding(6);
            _displayTableLayoutPanel.Name = App.PayloadLoader.DisplayLayoutName();
            _displayTableLayoutPanel.RowCount = 2;
            _displayTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _displayTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _displayTableLayoutPanel.Size = new Size(1530, 939);
            _displayTableLayoutPanel.TabIndex = 0;
            //
            // _yAxisOptionsGroupBox
            //
            _yAxisOptionsGroupBox.Controls.Add(_yAxisFlowLayoutPanel);
            _yAxisOptionsGroupBox.Dock = DockStyle.Fill;
            _yAxisOptionsGroupBox.Location = new Point(771, 6);
            _yAxisOptionsGroupBox.Margin = new Padding(6);
            _yAxisOptionsGroupBox.Name = App.PayloadLoader.YAxisGroupName();
            _yAxisOptionsGroupBox.Padding = new Padding(6);
            _yAxisOptionsGroupBox.Size = new Size(753, 457);
            _yAxisOptionsGroupBox.TabIndex = 1;
            _yAxisOptionsGroupBox.TabStop = false;
            _yAxisOptionsGroupBox.Text = App.PayloadLoader.YAxisGroupText();
            //
            // _yAxisFlowLayoutPanel
            //
            _yAxisFlowLayoutPanel.Controls.Add(_yMajorGridCheckbox);
            _yAxisFlowLayoutPanel.Controls.Add(_yMinorGridCheckbox);
            _yAxisFlowLayoutPanel.Controls.Add(_overlapYAxisCheckBox);
            _yAxisFlowLayoutPanel.Controls.Add(_showYDataValuesCheckBox);
            _yAxisFlowLayoutPanel.Controls.Add(_adjustYAxisCheckBox);
            _yAxisFlowLayoutPanel.Controls.Add(_showYAxisDataPointsCheckBox);
            _yAxisFlowLayoutPanel.Dock = DockStyle.Fill;
            _yAxisFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            _yAxisFlowLayoutPanel.Location = new Point(6, 30);
            _yAxisFlowLayoutPanel.Margin = new Padding(6);
            _yAxisFlowLayoutPanel.Name = App.PayloadLoader.YAxisFlowName();
            _yAxisFlowLayoutPanel.Size = new Size(741, 421);
            _yAxisFlowLayoutPanel.TabIndex = 0;
            //
            // _yMajorGridCheckbox
            //
            _yMajorGridCheckbox.AutoSize = true;
            _yMajorGridCheckbox.ImeMode = ImeMode.NoControl;
            _yMajorGridCheckbox.Location = new Point(6, 6);
            _yMajorGridCheckbox.Margin = new Padding(6);
            _yMajorGridCheckbox.Name = App.PayloadLoader.YMajorGridCheckBoxName();
            _yMajorGridCheckbox.Size = new Size(144, 29);
            _yMajorGridCheckbox.TabIndex = 1;
            _yMajorGridCheckbox.Text = App.PayloadLoader.MajorGridText();
            _yMajorGridCheckbox.UseVisualStyleBackColor = true;
            //
            // _yMinorGridCheckbox
            //
            _yMinorGridCheckbox.AutoSize = true;
            _yMinorGridCheckbox.ImeMode = ImeMode.NoControl;
            _yMinorGridCheckbox.Location = new Point(6, 47);
            _yMinorGridCheckbox.Margin = new Padding(6);
            _yMinorGridCheckbox.Name = App.PayloadLoader.YMinorGridCheckBoxName();
            _yMinorGridCheckbox.Size = new Size(144, 29);
            _yMinorGridCheckbox.TabIndex = 2;
            _yMinorGridCheckbox.Text = App.PayloadLoader.MinorGridText();
            _yMinorGridCheckbox.UseVisualStyleBackColor = true;
            //
            // _overlapYAxisCheckBox
            //
            _overlapYAxisCheckBox.AutoSize = true;
            _overlapYAxisCheckBox.ImeMode = ImeMode.NoControl;
            _overlapYAxisCheckBox.Location = new Point(6, 88);
            _overlapYAxisCheckBox.Margin = new Padding(6);
            _overlapYAxisCheckBox.Name = App.PayloadLoader.OverlapYAxisCheckBoxName();
            _overlapYAxisCheckBox.Size = new Size(239, 29);
            _overlapYAxisCheckBox.TabIndex = 0;
            _overlapYAxisCheckBox.Text = App.PayloadLoader.OverlapYAxisText();
            _overlapYAxisCheckBox.UseVisualStyleBackColor = true;
            //
            // _showYDataValuesCheckBox
            //
            _showYDataValuesCheckBox.AutoSize = true;
            _showYDataValuesCheckBox.ImeMode = ImeMode.NoControl;
            _showYDataValuesCheckBox.Location = new Point(6, 129);
            _showYDataValuesCheckBox.Margin = new Padding(6);
            _showYDataValuesCheckBox.Name = App.PayloadLoader.ShowYDataValuesCheckBoxName();
            _showYDataValuesCheckBox.Size = new Size(185, 29);
            _showYDataValuesCheckBox.TabIndex = 4;
            _showYDataValuesCheckBox.Text = App.PayloadLoader.ShowYDataValuesText();
            _showYDataValuesCheckBox.UseVisualStyleBackColor = true;
            //
            // _adjustYAxisCheckBox
            //
            _adjustYAxisCheckBox.AutoSize = true;
            _adjustYAxisCheckBox.ImeMode = ImeMode.NoControl;
            _adjustYAxisCheckBox.Location = new Point(6, 170);
            _adjustYAxisCheckBox.Margin = new Padding(6);
            _adjustYAxisCheckBox.Name = App.PayloadLoader.AdjustYAxisCheckBoxName();
            _adjustYAxisCheckBox.Size = new Size(168, 29);
            _adjustYAxisCheckBox.TabIndex = 3;
            _adjustYAxisCheckBox.Text = App.PayloadLoader.AdjustYAxisText();
            _adjustYAxisCheckBox.UseVisualStyleBackColor = true;
            //
            // _showYAxisDataPointsCheckBox
            //
            _showYAxisDataPointsCheckBox.AutoSize = true;
            _showYAxisDataPointsCheckBox.ImeMode = ImeMode.NoControl;
            _showYAxisDataPointsCheckBox.Location = new Point(6, 211);
            _showYAxisDataPointsCheckBox.Margin = new Padding(6);
            _showYAxisDataPointsCheckBox.Name = App.PayloadLoader.ShowYAxisDataPointsCheckBoxName();
            _showYAxisDataPointsCheckBox.Size = new Size(259, 29);
            _showYAxisDataPointsCheckBox.TabIndex = 5;
            _showYAxisDataPointsCheckBox.Text = App.PayloadLoader.ShowYAxisDataPointsText();
            _showYAxisDataPointsCheckBox.UseVisualStyleBackColor = true;
            //
            // _generalOptionsGroupBox
            //
            _generalOptionsGroupBox.Controls.Add(_generalFlowLayoutPanel);
            _generalOptionsGroupBox.Dock = DockStyle.Fill;
            _generalOptionsGroupBox.Location = new Point(771, 475);
            _generalOptionsGroupBox.Margin = new Padding(6);
            _generalOptionsGroupBox.Name = App.PayloadLoader.GeneralGroupName();
            _generalOptionsGroupBox.Padding = new Padding(6);
            _generalOptionsGroupBox.Size = new Size(753, 458);
            _generalOptionsGroupBox.TabIndex = 2;
            _generalOptionsGroupBox.TabStop = false;
            _generalOptionsGroupBox.Text = App.PayloadLoader.GeneralGroupText();
            //
            // _generalFlowLayoutPanel
            //
            _generalFlowLayoutPanel.Controls.Add(_showLabelsCheckBox);
            _generalFlowLayoutPanel.Controls.Add(_showLineCheckBox);
            _generalFlowLayoutPanel.Controls.Add(_lineWidthTableLayoutPanel);
            _generalFlowLayoutPanel.Dock = DockStyle.Fill;
            _generalFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            _generalFlowLayoutPanel.Location = new Point(6, 30);
            _generalFlowLayoutPanel.Margin = new Padding(6);
            _generalFlowLayoutPanel.Name = App.PayloadLoader.GeneralFlowName();
            _generalFlowLayoutPanel.Size = new Size(741, 422);
            _generalFlowLayoutPanel.TabIndex = 0;
            //
            // _showLabelsCheckBox
            //
            _showLabelsCheckBox.AutoSize = true;
            _showLabelsCheckBox.ImeMode = ImeMode.NoControl;
            _showLabelsCheckBox.Location = new Point(6, 6);
            _showLabelsCheckBox.Margin = new Padding(6);
            _showLabelsCheckBox.Name = App.PayloadLoader.ShowLegendCheckBoxName();
            _showLabelsCheckBox.Size = new Size(193, 29);
            _showLabelsCheckBox.TabIndex = 1;
            _showLabelsCheckBox.Text = App.PayloadLoader.ShowLegendText();
            _showLabelsCheckBox.UseVisualStyleBackColor = true;
            //
            // _showLineCheckBox
            //
            _showLineCheckBox.AutoSize = true;
            _showLineCheckBox.ImeMode = ImeMode.NoControl;
            _showLineCheckBox.Location = new Point(6, 47);
            _showLineCheckBox.Margin = new Padding(6);
            _showLineCheckBox.Name = App.PayloadLoader.ShowLineCheckBoxName();
            _showLineCheckBox.Size = new Size(232, 29);
            _showLineCheckBox.TabIndex = 2;
            _showLineCheckBox.Text = App.PayloadLoader.ShowLineText();
            _showLineCheckBox.UseVisualStyleBackColor = true;
            //
            // _lineWidthTableLayoutPanel
            //
            _lineWidthTableLayoutPanel.AutoSize = true;
            _lineWidthTableLayoutPanel.ColumnCount = 2;
            _lineWidthTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _lineWidthTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _lineWidthTableLayoutPanel.Controls.Add(_lineWidthNumericUpDown, 1, 0);
            _lineWidthTableLayoutPanel.Controls.Add(_lineWidthLabel, 0, 0);
            _lineWidthTableLayoutPanel.Location = new Point(0, 88);
            _lineWidthTableLayoutPanel.Margin = new Padding(0, 6, 6, 6);
            _lineWidthTableLayoutPanel.Name = App.PayloadLoader.LineWidthLayoutName();
            _lineWidthTableLayoutPanel.RowCount = 1;
            _lineWidthTableLayoutPanel.RowStyles.Add(new RowStyle());
            _lineWidthTableLayoutPanel.Size = new Size(306, 43);
            _lineWidthTableLayoutPanel.TabIndex = 5;
            //
            // _lineWidthNumericUpDown
            //
            _lineWidthNumericUpDown.DecimalPlaces = 1;
            _lineWidthNumericUpDown.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            _lineWidthNumericUpDown.Location = new Point(132, 6);
            _lineWidthNumericUpDown.Margin = new Padding(6);
            _lineWidthNumericUpDown.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            _lineWidthNumericUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            _lineWidthNumericUpDown.Name = App.PayloadLoader.LineWidthNumericName();
            _lineWidthNumericUpDown.Size = new Size(168, 31);
            _lineWidthNumericUpDown.TabIndex = 4;
            _lineWidthNumericUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
            //
            // _lineWidthLabel
            //
            _lineWidthLabel.AutoSize = true;
            _lineWidthLabel.Dock = DockStyle.Fill;
            _lineWidthLabel.ImeMode = ImeMode.NoControl;
            _lineWidthLabel.Location = new Point(6, 0);
            _lineWidthLabel.Margin = new Padding(6, 0, 6, 0);
            _lineWidthLabel.Name = App.PayloadLoader.LineWidthLabelName();
            _lineWidthLabel.Size = new Size(114, 43);
            _lineWidthLabel.TabIndex = 3;
            _lineWidthLabel.Text = App.PayloadLoader.LineWidthLabelText();
            _lineWidthLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // _colorsOptionsGroupBox
            //
            _colorsOptionsGroupBox.Controls.Add(_colorsTableLayoutPanel);
            _colorsOptionsGroupBox.Dock = DockStyle.Fill;
            _colorsOptionsGroupBox.Location = new Point(6, 475);
            _colorsOptionsGroupBox.Margin = new Padding(6);
            _colorsOptionsGroupBox.Name = App.PayloadLoader.ColorsGroupName();
            _colorsOptionsGroupBox.Padding = new Padding(6);
            _colorsOptionsGroupBox.Size = new Size(753, 458);
            _colorsOptionsGroupBox.TabIndex = 3;
            _colorsOptionsGroupBox.TabStop = false;
            _colorsOptionsGroupBox.Text = App.PayloadLoader.ColorsGroupText();
            //
            // _colorsTableLayoutPanel
            //
            _colorsTableLayoutPanel.ColumnCount = 2;
            _colorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _colorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _colorsTableLayoutPanel.Controls.Add(_graphBackColorLabel, 0, 0);
            _colorsTableLayoutPanel.Controls.Add(_labelBackColorLabel, 0, 1);
            _colorsTableLayoutPanel.Controls.Add(_legendBackColorLabel, 0, 2);
            _colorsTableLayoutPanel.Controls.Add(_axisColorLabel, 0, 3);
            _colorsTableLayoutPanel.Controls.Add(_legendForeColorLabel, 0, 4);
            _colorsTableLayoutPanel.Controls.Add(_graphBackColorButton, 1, 0);
            _colorsTableLayoutPanel.Controls.Add(_labelBackColorButton, 1, 1);
            _colorsTableLayoutPanel.Controls.Add(_legendBackColorButton, 1, 2);
            _colorsTableLayoutPanel.Controls.Add(_axisColorButton, 1, 3);
            _colorsTableLayoutPanel.Controls.Add(_legendForeColorButton, 1, 4);
            _colorsTableLayoutPanel.Dock = DockStyle.Fill;
            _colorsTableLayoutPanel.Location = new Point(6, 30);
            _colorsTableLayoutPanel.Margin = new Padding(6);
            _colorsTableLayoutPanel.Name = App.PayloadLoader.ColorsLayoutName();
            _colorsTableLayoutPanel.RowCount = 6;
            _colorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            _colorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            _colorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            _colorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            _colorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            _colorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _colorsTableLayoutPanel.Size = new Size(741, 422);
            _colorsTableLayoutPanel.TabIndex = 0;
            //
            // _graphBackColorLabel
            //
            _graphBackColorLabel.AutoSize = true;
            _graphBackColorLabel.Dock = DockStyle.Fill;
            _graphBackColorLabel.ImeMode = ImeMode.NoControl;
            _graphBackColorLabel.Location = new Point(6, 0);
            _graphBackColorLabel.Margin = new Padding(6, 0, 6, 0);
            _graphBackColorLabel.Name = App.PayloadLoader.GraphBackColorLabelName();
            _graphBackColorLabel.Size = new Size(195, 50);
            _graphBackColorLabel.TabIndex = 0;
            _graphBackColorLabel.Text = App.PayloadLoader.GraphBackColorLabelText();
            _graphBackColorLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // _labelBackColorLabel
            //
            _labelBackColorLabel.AutoSize = true;
            _labelBackColorLabel.Dock = DockStyle.Fill;
            _labelBackColorLabel.ImeMode = ImeMode.NoControl;
            _labelBackColorLabel.Location = new Point(6, 50);
            _labelBackColorLabel.Margin = new Padding(6, 0, 6, 0);
            _labelBackColorLabel.Name = App.PayloadLoader.LabelBackColorLabelName();
            _labelBackColorLabel.Size = new Size(195, 50);
            _labelBackColorLabel.TabIndex = 1;
            _labelBackColorLabel.Text = App.PayloadLoader.ReadText75730Len32();
            _labelBackColorLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // _legendBackColorLabel
            //
            _legendBackColorLabel.AutoSize = true;
            _legendBackColorLabel.Dock = DockStyle.Fill;
            _legendBackColorLabel.ImeMode = ImeMode.NoControl;
            _legendBackColorLabel.Location = new Point(6, 150);
            _legendBackColorLabel.Margin = new Padding(6, 0, 6, 0);
            _legendBackColorLabel.Name = App.PayloadLoader.LegendBackColorLabelName();
            _legendBackColorLabel.Size = new Size(195, 50);
            _legendBackColorLabel.TabIndex = 4;
            _legendBackColorLabel.Text = App.PayloadLoader.LegendBackColorLabelText();
            _legendBackColorLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // _axisColorLabel
            //
            _axisColorLabel.AutoSize = true;
            _axisColorLabel.Dock = DockStyle.Fill;
            _axisColorLabel.ImeMode = ImeMode.NoControl;
            _axisColorLabel.Location = new Point(6, 200);
            _axisColorLabel.Margin = new Padding(6, 0, 6, 0);
            _axisColorLabel.Name = App.PayloadLoader.AxisColorLabelName();
            _axisColorLabel.Size = new Size(195, 50);
            _axisColorLabel.TabIndex = 5;
            _axisColorLabel.Text = App.PayloadLoader.AxisColorLabelText();
            _axisColorLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // _legendForeColorLabel
            //
            _legendForeColorLabel.AutoSize = true;
            _legendForeColorLabel.Dock = DockStyle.Fill;
            _legendForeColorLabel.ImeMode = ImeMode.NoControl;
            _legendForeColorLabel.Location = new Point(6, 100);
            _legendForeColorLabel.Margin = new Padding(6, 0, 6, 0);
            _legendForeColorLabel.Name = App.PayloadLoader.LegendForeColorLabelName();
            _legendForeColorLabel.Size = new Size(195, 50);
            _legendForeColorLabel.TabIndex = 9;
            _legendForeColorLabel.Text = App.PayloadLoader.LegendForeColorLabelText();
            _legendForeColorLabel.TextAlign = ContentAlignment.MiddleRight;
            //
            // _graphBackColorButton
            //
            _graphBackColorButton.DrawMode = DrawMode.OwnerDrawFixed;
            _graphBackColorButton.DropDownStyle = ComboBoxStyle.DropDownList;
            _graphBackColorButton.Location = new Point(213, 6);
            _graphBackColorButton.Margin = new Padding(6);
            _graphBackColorButton.Name = App.PayloadLoader.GraphBackColorPickerName();
            _graphBackColorButton.Size = new Size(238, 32);
            _graphBackColorButton.TabIndex = 10;
            //
            // _labelBackColorButton
            //
            _labelBackColorButton.DrawMode = DrawMode.OwnerDrawFixed;
            _labelBackColorButton.DropDownStyle = ComboBoxStyle.DropDownList;
            _labelBackColorButton.Location = new Point(213, 56);
            _labelBackColorButton.Margin = new Padding(6);
            _labelBackColorButton.Name = App.PayloadLoader.LabelBackColorPickerName();
            _labelBackColorButton.Size = new Size(238, 32);
            _labelBackColorButton.TabIndex = 11;
            //
            // _legendBackColorButton
            //
            _legendBackColorButton.DrawMode = DrawMode.OwnerDrawFixed;
            _legendBackColorButton.DropDownStyle = ComboBoxStyle.DropDownList;
            _legendBackColorButton.Location = new Point(213, 106);
            _legendBackColorButton.Margin = new Padding(6);
            _legendBackColorButton.Name = App.PayloadLoader.LegendBackColorPickerName();
            _legendBackColorButton.Size = new Size(238, 32);
            _legendBackColorButton.TabIndex = 12;
            //
            // _axisColorButton
            //
            _axisColorButton.DrawMode = DrawMode.OwnerDrawFixed;
            _axisColorButton.DropDownStyle = ComboBoxStyle.DropDownList;
            _axisColorButton.Location = new Point(213, 156);
            _axisColorButton.Margin = new Padding(6);
            _axisColorButton.Name = App.PayloadLoader.AxisColorPickerName();
            _axisColorButton.Size = new Size(238, 32);
            _axisColorButton.TabIndex = 13;
            //
            // _legendForeColorButton
            //
            _legendForeColorButton.DrawMode = DrawMode.OwnerDrawFixed;
            _legendForeColorButton.DropDownStyle = ComboBoxStyle.DropDownList;
            _legendForeColorButton.Location = new Point(213, 206);
            _legendForeColorButton.Margin = new Padding(6);
            _legendForeColorButton.Name = App.PayloadLoader.LegendForeColorPickerName();
            _legendForeColorButton.Size = new Size(238, 32);
            _legendForeColorButton.TabIndex = 14;
            //
            // _xAxisOptionsGroupBox
            //
            _xAxisOptionsGroupBox.Controls.Add(_xAxisFlowLayoutPanel);
            _xAxisOptionsGroupBox.Dock = DockStyle.Fill;
            _xAxisOptionsGroupBox.Location = new Point(6, 6);
            _xAxisOptionsGroupBox.Margin = new Padding(6);
            _xAxisOptionsGroupBox.Name = App.PayloadLoader.XAxisGroupName();
            _xAxisOptionsGroupBox.Padding = new Padding(6);
            _xAxisOptionsGroupBox.Size = new Size(753, 457);
            _xAxisOptionsGroupBox.TabIndex = 4;
            _xAxisOptionsGroupBox.TabStop = false;
            _xAxisOptionsGroupBox.Text = App.PayloadLoader.XAxisGroupText();
            //
            // _xAxisFlowLayoutPanel
            //
            _xAxisFlowLayoutPanel.Controls.Add(_xMajorGridCheckbox);
            _xAxisFlowLayoutPanel.Controls.Add(_xMinorGridCheckbox);
            _xAxisFlowLayoutPanel.Controls.Add(_equateIntervalCheckbox);
            _xAxisFlowLayoutPanel.Controls.Add(_showXLabelsCheckBox);
            _xAxisFlowLayoutPanel.Controls.Add(_showXAxisDataPointsCheckBox);
            _xAxisFlowLayoutPanel.Controls.Add(_adjustXAxisCheckbox);
            _xAxisFlowLayoutPanel.Dock = DockStyle.Fill;
            _xAxisFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            _xAxisFlowLayoutPanel.Location = new Point(6, 30);
            _xAxisFlowLayoutPanel.Margin = new Padding(6);
            _xAxisFlowLayoutPanel.Name = App.PayloadLoader.XAxisFlowName();
            _xAxisFlowLayoutPanel.Size = new Size(741, 421);
            _xAxisFlowLayoutPanel.TabIndex = 0;
            //
            // _xMajorGridCheckbox
            //
            _xMajorGridCheckbox.AutoSize = true;
            _xMajorGridCheckbox.ImeMode = ImeMode.NoControl;
            _xMajorGridCheckbox.Location = new Point(6, 6);
            _xMajorGridCheckbox.Margin = new Padding(6);
            _xMajorGridCheckbox.Name = App.PayloadLoader.XMajorGridCheckBoxName();
            _xMajorGridCheckbox.Size = new Size(144, 29);
            _xMajorGridCheckbox.TabIndex = 0;
            _xMajorGridCheckbox.Text = App.PayloadLoader.MajorGridText();
            _xMajorGridCheckbox.UseVisualStyleBackColor = true;
            //
            // _xMinorGridCheckbox
            //
            _xMinorGridCheckbox.AutoSize = true;
            _xMinorGridCheckbox.ImeMode = ImeMode.NoControl;
            _xMinorGridCheckbox.Location = new Point(6, 47);
            _xMinorGridCheckbox.Margin = new Padding(6);
            _xMinorGridCheckbox.Name = App.PayloadLoader.XMinorGridCheckBoxName();
            _xMinorGridCheckbox.Size = new Size(144, 29);
            _xMinorGridCheckbox.TabIndex = 1;
            _xMinorGridCheckbox.Text = App.PayloadLoader.MinorGridText();
            _xMinorGridCheckbox.UseVisualStyleBackColor = true;
            //
            // _equateIntervalCheckbox
            //
            _equateIntervalCheckbox.AutoSize = true;
            _equateIntervalCheckbox.ImeMode = ImeMode.NoControl;
            _equateIntervalCheckbox.Location = new Point(6, 88);
            _equateIntervalCheckbox.Margin = new Padding(6);
            _equateIntervalCheckbox.Name = App.PayloadLoader.AutoScaleCheckBoxName();
            _equateIntervalCheckbox.Size = new Size(149, 29);
            _equateIntervalCheckbox.TabIndex = 3;
            _equateIntervalCheckbox.Text = App.PayloadLoader.AutoScaleText();
            _equateIntervalCheckbox.UseVisualStyleBackColor = true;
            //
            // _showXLabelsCheckBox
            //
            _showXLabelsCheckBox.AutoSize = true;
            _showXLabelsCheckBox.ImeMode = ImeMode.NoControl;
            _showXLabelsCheckBox.Location = new Point(6, 129);
            _showXLabelsCheckBox.Margin = new Padding(6);
            _showXLabelsCheckBox.Name = App.PayloadLoader.ShowXLabelsCheckBoxName();
            _showXLabelsCheckBox.Size = new Size(174, 29);
            _showXLabelsCheckBox.TabIndex = 0;
            _showXLabelsCheckBox.Text = App.PayloadLoader.ShowXLabelsText();
            _showXLabelsCheckBox.UseVisualStyleBackColor = true;
            //
            // _showXAxisDataPointsCheckBox
            //
            _showXAxisDataPointsCheckBox.AutoSize = true;
            _showXAxisDataPointsCheckBox.ImeMode = ImeMode.NoControl;
            _showXAxisDataPointsCheckBox.Location = new Point(6, 170);
            _showXAxisDataPointsCheckBox.Margin = new Padding(6);
            _showXAxisDataPointsCheckBox.Name = App.PayloadLoader.ShowXAxisDataPointsCheckBoxName();
            _showXAxisDataPointsCheckBox.Size = new Size(207, 29);
            _showXAxisDataPointsCheckBox.TabIndex = 2;
            _showXAxisDataPointsCheckBox.Text = App.PayloadLoader.ShowXAxisDataPointsText();
            _showXAxisDataPointsCheckBox.UseVisualStyleBackColor = true;
            //
            // _adjustXAxisCheckbox
            //
            _adjustXAxisCheckbox.AutoSize = true;
            _adjustXAxisCheckbox.ImeMode = ImeMode.NoControl;
            _adjustXAxisCheckbox.Location = new Point(6, 211);
            _adjustXAxisCheckbox.Margin = new Padding(6);
            _adjustXAxisCheckbox.Name = App.PayloadLoader.AdjustXAxisCheckBoxName();
            _adjustXAxisCheckbox.Size = new Size(167, 29);
            _adjustXAxisCheckbox.TabIndex = 4;
            _adjustXAxisCheckbox.Text = App.PayloadLoader.AdjustXAxisText();
            _adjustXAxisCheckbox.UseVisualStyleBackColor = true;
            //
            // _inputDataNameColumn
            //
            _inputDataNameColumn.DataPropertyName = App.PayloadLoader.NameColumnProperty();
            _inputDataNameColumn.FillWeight = 400F;
            _inputDataNameColumn.HeaderText = App.PayloadLoader.NameColumnProperty();
            _inputDataNameColumn.Name = App.PayloadLoader.NameColumnName();
            _inputDataNameColumn.ReadOnly = true;
            //
            // _plotNumberColumn
            //
            _plotNumberColumn.DataPropertyName = App.PayloadLoader.PlotNumberColumnProperty();
            _plotNumberColumn.HeaderText = App.PayloadLoader.PlotNumberColumnHeader();
            _plotNumberColumn.Name = App.PayloadLoader.PlotNumberColumnName();
            _plotNumberColumn.ReadOnly = true;
            //
            // _plotColorColumn
            //
            _plotColorColumn.DataPropertyName = App.PayloadLoader.PlotColorColumnProperty();
            _plotColorColumn.HeaderText = App.PayloadLoader.PlotColorColumnHeader();
            _plotColorColumn.Name = App.PayloadLoader.PlotColorColumnName();
            _plotColorColumn.ReadOnly = true;
            //
            // _enabledCheckBoxColumn
            //
            _enabledCheckBoxColumn.DataPropertyName = App.PayloadLoader.EnabledColumnProperty();
            _enabledCheckBoxColumn.FillWeight = 75F;
            _enabledCheckBoxColumn.HeaderText = App.PayloadLoader.EnabledColumnProperty();
            _enabledCheckBoxColumn.Name = App.PayloadLoader.EnabledColumnName();
            _enabledCheckBoxColumn.ReadOnly = false;
            //
            // GraphConfigPanel
            //
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(_tabControl);
            this.Margin = new Padding(6);
            this.Name = App.PayloadLoader.GraphConfigPanelName();
            this.Size = new Size(1558, 998);
            _toolStripContainer.ContentPanel.ResumeLayout(false);
            _toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            _toolStripContainer.TopToolStripPanel.PerformLayout();
            _toolStripContainer.ResumeLayout(false);
            _toolStripContainer.PerformLayout();
            _collectionTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_settingsGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)_currentSettingsBindingSource).EndInit();
            _buttonsTableLayoutPanel.ResumeLayout(false);
            _mainMenuToolStrip.ResumeLayout(false);
            _mainMenuToolStrip.PerformLayout();
            _tabControl.ResumeLayout(false);
            _collectionPage.ResumeLayout(false);
            _displayPage.ResumeLayout(false);
            _displayTableLayoutPanel.ResumeLayout(false);
            _yAxisOptionsGroupBox.ResumeLayout(false);
            _yAxisFlowLayoutPanel.ResumeLayout(false);
            _yAxisFlowLayoutPanel.PerformLayout();
            _generalOptionsGroupBox.ResumeLayout(false);
            _generalFlowLayoutPanel.ResumeLayout(false);
            _generalFlowLayoutPanel.PerformLayout();
            _lineWidthTableLayoutPanel.ResumeLayout(false);
            _lineWidthTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_lineWidthNumericUpDown).EndInit();
            _colorsOptionsGroupBox.ResumeLayout(false);
            _colorsTableLayoutPanel.ResumeLayout(false);
            _colorsTableLayoutPanel.PerformLayout();
            _xAxisOptionsGroupBox.ResumeLayout(false);
            _xAxisFlowLayoutPanel.ResumeLayout(false);
            _xAxisFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Resets the cursors values to their default.
        /// </summary>
        private void Reset_Click(object o, EventArgs e)
        {
            try
            {
                // Only a Yes answer resets; No or closing the prompt leaves the settings
                // untouched.
                if (DialogResult.Yes == MessageBox.Show(this, General.Strings.ResetValuesPrompt, General.Strings.ResetText,
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Resets the shared ChartAxes object in place, so the caller's instance
                    // changes too.
                    _generalSettings.ResetSettings();
                    // Pushes the reset values back into the controls; without this the next
                    // ReadSettings would write the old control values over the reset.
                    LoadGeneralSettings(_generalSettings);
                }
            }
            catch (Exception ex)
            {
                PresentException(ex);
            }
        }
    }
}
