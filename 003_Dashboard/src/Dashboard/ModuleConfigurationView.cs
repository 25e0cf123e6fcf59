/*
 * Edits a ConditionGroup of dashboard series. Initialize stores the app context, loads the PID
 * selector and shows the group. After that, the add, remove, import and export handlers change the
 * group and the grid's binding source together. A mode combo switches between two views: Simple,
 * where pidSelectionPanel edits the group's Criterion, and Advanced, which shows the selector and
 * the series grid. BuildResult copies the panel options back into the group. Each event handler
 * shows any exception in a message box rather than letting it escape.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using App.Localization;
using Core;
using HostEvents;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using PidSelection;
namespace Dashboard {
    public partial class ModuleConfigurationView : UserControl, IHasDisplayOptions, IApplyResources {
        private IAppContext _appContext;
        private ConditionGroup _conditionGroup;
        /// <summary>
        /// Set while code changes the mode combo itself, so that OnModeChanged ignores the
        /// SelectedIndexChanged event this raises.
        /// </summary>
        private bool suppressEvents;
        public ModuleConfigurationView() {
            InitializeComponent();
            ApplyResourceStrings();
        }
        /// <summary>
        /// Joins ThemeName, the settings folder name and the configuration folder name, and creates
        /// that directory on every read so the import and export dialogs can open in it. Reading
        /// this before Initialize throws, because _appContext is still null.
        /// </summary>
        private string graphFolderName {
            get {
                string graphFolderPath = Path.Combine(Path.Combine(_appContext.ThemeName, PayloadLoader.SettingsFolderName()),
                                                      PayloadLoader.ConfigurationFolderName());
                DirectoryHelper.EnsureDirectoryExists(graphFolderPath);
                return graphFolderPath;
            }
        }
        /// <summary>
        /// Must run before any handler fires, since they all use _appContext or _conditionGroup.
        /// Events stay suppressed because setting the combo's SelectedIndex would otherwise reach
        /// UpdateDetailsMode while _conditionGroup is still null.
        /// </summary>
        internal void Initialize(IAppContext appContext, ConditionGroup conditionGroup) {
            suppressEvents = true;
            try {
                _appContext = appContext;
                // The filter drop-down starts disabled in the designer and is enabled only when
                // the protocol is supported and reports at least one PID.
                if (_appContext.Obd.GetObdSystemsSupported()
                               .IsOnBoardDiagnosticProtocolSupported()) {
                    SetControlsEnabled(
                        _appContext.Obd.GetOnBoardDiagnosticsProtocol()
                                   .GetSupportedPids());
                }
                pidSelector.LoadSession(appContext, false);
                pidSelector.PidChosen += this.OnPidChosen;
                // Combo index 0 is Simple and index 1 is Advanced; OnModeChanged and
                // UpdateDetailsMode depend on this order.
                toolStripComboBoxMode.Items.Add(Strings.SimpleText);
                toolStripComboBoxMode.Items.Add(Strings.AdvancedText);
                if (conditionGroup.Mode == DisplayMode.Simple) {
                    toolStripComboBoxMode.SelectedIndex = 0;
                } else {
                    toolStripComboBoxMode.SelectedIndex = 1;
                }
                Display(conditionGroup);
            } finally {
                suppressEvents = false;
            }
        }
        public void ApplyResourceStrings() {
            dataGridViewTextBoxColumnModuleName.HeaderText = Strings.ModuleText;
            dataGridViewTextBoxColumnItemName.HeaderText = Strings.ItemText;
            dataGridViewCheckBoxColumnEnabled.HeaderText = Strings.EnabledText;
            toolStripLabelModeTitle.Text = Strings.ConfigurationModeText;
            toolStripButtonImport.Text = Strings.ImportText;
            toolStripButtonExport.Text = Strings.ExportText;
            toolStripMenuItemFilterSupported.Text = Strings.SupportedPidsOnlyText;
            toolStripDropDownButtonFilter.Text = Strings.FilterText;
        }
        /// <summary>
        /// Stores the mode in the group, then shows exactly one content area: Simple shows
        /// pidSelectionPanel, and Advanced shows the selector and grid table. The filter controls
        /// are visible only in Advanced.
        /// </summary>
        private void UpdateDetailsMode(DisplayMode mode) {
            _conditionGroup.Mode = mode;
            if (mode == DisplayMode.Simple) {
                pidSelectionPanel.Visible = true;
                tableLayoutPanelContent.Visible = false;
            } else {
                pidSelectionPanel.Visible = false;
                tableLayoutPanelContent.Visible = true;
            }
            toolStripSeparatorFilter.Visible = mode != DisplayMode.Simple;
            toolStripDropDownButtonFilter.Visible = mode != DisplayMode.Simple;
            // Syncs the combo to the mode with events suppressed, so changing the index here (for
            // example after an import) does not re-enter through OnModeChanged. suppressEvents is
            // left false on exit, even if the caller had set it.
            suppressEvents = true;
            try {
                if (mode == DisplayMode.Simple) {
                    toolStripComboBoxMode.SelectedIndex = 0;
                } else {
                    toolStripComboBoxMode.SelectedIndex = 1;
                }
            } finally {
                suppressEvents = false;
            }
        }
        private void SetControlsEnabled(PidCodepoint[] pids) {
            toolStripDropDownButtonFilter.Enabled = pids.Length > 0;
        }
        /// <summary>
        /// Rebuilds the grid list from the group's entries while binding is suspended, selects the
        /// first row if there is one, then pushes the group's Criterion and Mode into the panel and
        /// the view. Import also calls this, so the loaded group becomes the one later edits
        /// change.
        /// </summary>
        private void Display(ConditionGroup conditionGroup) {
            _conditionGroup = conditionGroup;
            bindingSource.SuspendBinding();
            try {
                bindingSource.Clear();
                foreach (DashboardItemEntry series in _conditionGroup) {
                    AddSeries(series);
                }
            } finally {
                bindingSource.ResumeBinding();
            }
            if (dataGridViewSeries.Rows.Count > 0) {
                dataGridViewSeries.Rows[0].Selected = true;
            }
            pidSelectionPanel.SetOptions(_conditionGroup.Criterion);
            UpdateDetailsMode(_conditionGroup.Mode);
        }
        /// <summary>
        /// Copies the Simple-mode panel options into the current group's Criterion and returns that
        /// group. The add and remove handlers have already changed the group directly as they ran.
        /// </summary>
        internal ConditionGroup BuildResult() {
            ConditionGroup conditionGroup = _conditionGroup;
            conditionGroup.Criterion = pidSelectionPanel.GetOptions();
            return conditionGroup;
        }
        private void AddSeries(DashboardItemEntry series) {
            bindingSource.Add(series);
        }
        private void DisplayException(Exception exception) {
            MessageBox.Show(this, exception.Message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void OnImport(object sender, EventArgs e) {
            try {
                using (OpenFileDialog dialog = new OpenFileDialog()) {
                    dialog.DefaultExt = ConditionGroup.DefaultValue;
                    dialog.Filter = string.Format(PayloadLoader.ConfigurationFileFilter(), ConditionGroup.DefaultValue);
                    dialog.InitialDirectory = graphFolderName;
                    if (dialog.ShowDialog(this) == DialogResult.OK) {
                        Display(ConditionGroup.Load(dialog.FileName));
                    }
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        private void OnExport(object sender, EventArgs e) {
            try {
                using (SaveFileDialog dialog = new SaveFileDialog()) {
                    dialog.InitialDirectory = graphFolderName;
                    dialog.DefaultExt = ConditionGroup.DefaultValue;
                    dialog.Filter = string.Format(PayloadLoader.ConfigurationFileFilter(), ConditionGroup.DefaultValue);
                    if (dialog.ShowDialog(this) == DialogResult.OK) {
                        _conditionGroup.Save(dialog.FileName);
                    }
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// For each selected PID for which the group's Evaluate returns false, creates one entry
        /// and adds that same object to both the group and the binding source. This lets a later
        /// row removal pass it to the group's Remove.
        /// </summary>
        private void OnAddSeries(object sender, EventArgs e) {
            try {
                bindingSource.SuspendBinding();
                try {
                    foreach (DataMapping selectedPid in pidSelector.GetSelectedPids()) {
                        if (!_conditionGroup.Evaluate(selectedPid)) {
                            DashboardItemEntry series = new DashboardItemEntry(selectedPid);
                            _conditionGroup.Add(series);
                            AddSeries(series);
                        }
                    }
                } finally {
                    bindingSource.ResumeBinding();
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// Works like OnAddSeries, but over every PID in the selector's current tab rather than
        /// only the selected ones.
        /// </summary>
        private void OnAddAllSeries(object sender, EventArgs e) {
            try {
                bindingSource.SuspendBinding();
                try {
                    foreach (DataMapping pid in pidSelector.GetAllPidsInTab()) {
                        if (!_conditionGroup.Evaluate(pid)) {
                            DashboardItemEntry series = new DashboardItemEntry(pid);
                            _conditionGroup.Add(series);
                            AddSeries(series);
                        }
                    }
                } finally {
                    bindingSource.ResumeBinding();
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// Clears the group and the grid list together so that they stay matched.
        /// </summary>
        private void OnRemoveAllSeries(object sender, EventArgs e) {
            try {
                bindingSource.SuspendBinding();
                try {
                    _conditionGroup.Clear();
                    bindingSource.Clear();
                } finally {
                    bindingSource.ResumeBinding();
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        private void OnRemoveSelectedSeries(object sender, EventArgs e) {
            try {
                if (dataGridViewSeries.SelectedRows.Count > 0) {
                    bindingSource.SuspendBinding();
                    try {
                        // Removes rows from the highest index down. With rows 1 and 3 selected,
                        // removing 3 first leaves row 1 in place, whereas removing 1 first would
                        // shift the old row 3 to index 2. The selection is copied to a list first
                        // because removals change SelectedRows.
                        foreach (DataGridViewRow row in dataGridViewSeries.SelectedRows.Cast<DataGridViewRow>().OrderByDescending(selectedRow => selectedRow.Index).ToList()) {
                            DashboardItemEntry series = (DashboardItemEntry) bindingSource[row.Index];
                            _conditionGroup.Remove(series);
                            bindingSource.RemoveAt(row.Index);
                        }
                    } finally {
                        bindingSource.ResumeBinding();
                    }
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// The remove-selected button is enabled only while at least one row is selected.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e) {
            try {
                buttonRemoveSeries.Enabled = dataGridViewSeries.SelectedRows.Count > 0;
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// Shows grid binding errors in a message box instead of the grid's default error dialog.
        /// </summary>
        private void OnDataGridViewSeriesDataError(object sender, DataGridViewDataErrorEventArgs e) {
            DisplayException(e.Exception);
        }
        /// <summary>
        /// Raised by the selector through the subscription made in Initialize; adds a single series
        /// under the same Evaluate check the add buttons use.
        /// </summary>
        private void OnPidChosen(object sender, PidEventArgs e) {
            try {
                DataMapping pid = e.Pid;
                if (!_conditionGroup.Evaluate(pid)) {
                    DashboardItemEntry s = new DashboardItemEntry(pid);
                    _conditionGroup.Add(s);
                    AddSeries(s);
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        private void OnFilterSupportedOnlyCheckChanged(object sender, EventArgs e) {
            try {
                pidSelector.FilterEnabled = toolStripMenuItemFilterSupported.Checked;
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// Index 1 selects Advanced; any other index, including -1, selects Simple.
        /// </summary>
        private void OnModeChanged(object sender, EventArgs e) {
            try {
                if (!suppressEvents) {
                    DisplayMode mode = DisplayMode.Simple;
                    if (toolStripComboBoxMode.SelectedIndex == 1) {
                        mode = DisplayMode.Advanced;
                    }
                    UpdateDetailsMode(mode);
                }
            } catch (Exception exception) {
                DisplayException(exception);
            }
        }
        public Icon Icon {
            get { return Images.IconImage032; }
        }
        public string TitleText {
            get { return Strings.ConfigurationText; }
        }
    }
}
