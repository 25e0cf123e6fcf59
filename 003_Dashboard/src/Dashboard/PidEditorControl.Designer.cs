namespace Dashboard {
    using global::System;
    
    
    /// <summary>
    /// Editor for a user-defined PID.
    /// Validates the entered values and contains a button that tests the PID on the connected vehicle.
    /// </summary>
    public partial class PidEditorControl : global::System.Windows.Forms.UserControl, IEditorPanel, WelmeBex.IEnablesButton, WelmeBex.IHasDisplayOptions, WelmeBex.Resources.IApplyResources {
        private IAppContext appContext;
        private string originalName;
        private string originalManufacturer;
        private __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter errorHighlighter;
        private global::System.Collections.Generic.List<Core.UpdateFrequency> updateFrequencies;
        private Core.ManufacturedItem editedPid;
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private global::System.Windows.Forms.GroupBox informationGroupBox;
        private global::System.Windows.Forms.TableLayoutPanel informationLayoutPanel;
        private global::System.Windows.Forms.TextBox englishUnitTextBox;
        private global::System.Windows.Forms.Label englishUnitLabel;
        private global::System.Windows.Forms.Label nameLabel;
        private global::System.Windows.Forms.TextBox nameTextBox;
        private global::System.Windows.Forms.Label metricUnitLabel;
        private global::System.Windows.Forms.TextBox metricUnitTextBox;
        private global::System.Windows.Forms.Label descriptionLabel;
        private global::System.Windows.Forms.TextBox descriptionTextBox;
        private global::System.Windows.Forms.Label scaleFactorLabel;
        private global::System.Windows.Forms.TextBox scaleFactorTextBox;
        private global::System.Windows.Forms.Label offsetLabel;
        private global::System.Windows.Forms.TextBox offsetTextBox;
        private global::System.Windows.Forms.Label minValueLabel;
        private global::System.Windows.Forms.Label maxValueLabel;
        private global::System.Windows.Forms.TextBox minValueTextBox;
        private global::System.Windows.Forms.TextBox maxValueTextBox;
        private global::System.Windows.Forms.Label conversionNoteLabel;
        private global::System.Windows.Forms.Label moduleLabel;
        private global::System.Windows.Forms.TextBox moduleTextBox;
        private global::System.Windows.Forms.Label categoryLabel;
        private global::System.Windows.Forms.TextBox categoryTextBox;
        private global::System.Windows.Forms.GroupBox unitsGroupBox;
        private global::System.Windows.Forms.TableLayoutPanel unitsLayoutPanel;
        private global::System.Windows.Forms.GroupBox obdInformationGroupBox;
        private global::System.Windows.Forms.TableLayoutPanel obdInformationLayoutPanel;
        private global::System.Windows.Forms.Label modeLabel;
        private global::System.Windows.Forms.TextBox modeTextBox;
        private global::System.Windows.Forms.Label pidNumberLabel;
        private global::System.Windows.Forms.TextBox pidNumberTextBox;
        private global::System.Windows.Forms.Label equationLabel;
        private global::System.Windows.Forms.TextBox equationTextBox;
        private global::System.Windows.Forms.Label equationHintLabel;
        private global::System.Windows.Forms.Label moduleHintLabel;
        private global::System.Windows.Forms.Label modeHintLabel;
        private global::System.Windows.Forms.Label pidNumberHintLabel;
        private global::System.Windows.Forms.TableLayoutPanel testLayoutPanel;
        private global::System.Windows.Forms.Button testButton;
        private global::System.Windows.Forms.Label testResultLabel;
        private global::System.Windows.Forms.Label notesLabel;
        private global::System.Windows.Forms.TextBox notesTextBox;
        private global::System.Windows.Forms.Label manufacturerLabel;
        private global::System.Windows.Forms.TextBox manufacturerTextBox;
        private global::System.Windows.Forms.Label priorityLabel;
        private global::System.Windows.Forms.ComboBox priorityComboBox;
        private global::System.Windows.Forms.TableLayoutPanel warningLayoutPanel;
        private global::System.Windows.Forms.PictureBox warningPictureBox;
        private global::System.Windows.Forms.Label warningLabel;
        private global::System.Windows.Forms.TableLayoutPanel equationHelperLayoutPanel;
        private global::System.Windows.Forms.Button insertPidButton;

        public PidEditorControl() {
            this.errorHighlighter = new __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter();
            this.InitializeComponent();
            this.ApplyResourceStrings();
            this.updateFrequencies = new global::System.Collections.Generic.List<Core.UpdateFrequency>(((Core.UpdateFrequency[])(global::System.Enum.GetValues(typeof(Core.UpdateFrequency)))));
            this.priorityComboBox.BeginUpdate();
            
            foreach (Core.UpdateFrequency priority in this.updateFrequencies) {
                this.priorityComboBox.Items.Add(Core.ValueFormatter.FormatEnum(priority));
            }
            
            this.priorityComboBox.EndUpdate();
            this.priorityComboBox.SelectedIndex = 0;
        }

        internal new void Load(IAppContext appContext, Core.ManufacturedItem existingPid) {
            
            this.appContext = appContext;
            if ((existingPid != null)) {
                this.editedPid = existingPid.Copy();
                this.originalName = ((Core.PidCodepoint)(this.editedPid)).Name;
                this.originalManufacturer = this.editedPid.GetManufacturer();
                this.nameTextBox.ReadOnly = true;
                this.nameTextBox.Text = ((Core.PidCodepoint)(this.editedPid)).Name;
                this.descriptionTextBox.Text = ((Core.PidCodepoint)(this.editedPid)).Description();
                this.categoryTextBox.Text = ((Core.BrowseItem)(this.editedPid)).Category;
                this.manufacturerTextBox.Text = this.editedPid.GetManufacturer();
                this.metricUnitTextBox.Text = ((Core.PidCodepoint)(this.editedPid)).GetUnitName(Core.StorageDocument.CreateMetricDefaults());
                this.englishUnitTextBox.Text = ((Core.PidCodepoint)(this.editedPid)).GetUnitName(Core.StorageDocument.CreateEnglishDefaults());
                this.minValueTextBox.Text = ((Core.PidCodepoint)(this.editedPid)).GetBounds().GetRange(Core.StorageDocument.CreateMetricDefaults()).Min.ToString();
                this.maxValueTextBox.Text = ((Core.PidCodepoint)(this.editedPid)).GetBounds().GetRange(Core.StorageDocument.CreateMetricDefaults()).Max.ToString();
                this.scaleFactorTextBox.Text = this.editedPid.GetScale().ToString();
                this.offsetTextBox.Text = this.editedPid.GetOffset().ToString();
                this.moduleTextBox.Text = this.editedPid.GetModule();
                this.modeTextBox.Text = this.editedPid.GetMode();
                this.pidNumberTextBox.Text = this.editedPid.GetPidNumber();
                this.equationTextBox.Text = this.editedPid.GetEquation().GetText();
                this.notesTextBox.Text = this.editedPid.GetNotes();
                this.priorityComboBox.SelectedIndex = this.updateFrequencies.IndexOf(((Core.PidCodepoint)(this.editedPid)).GetUpdateFrequency());
            }
            
            if (!this.appContext.Obd.GetConnection().IsLinkOpen()) {
                this.testButton.Enabled = false;
                this.testResultLabel.Text = WelmeBex.Resources.General.Strings.NotConnectedText;
            }
        }

        public void ApplyResourceStrings() {
            this.nameLabel.Text = WelmeBex.Resources.General.Strings.NameText;
            this.nameTextBox.Text = WelmeBex.Resources.General.Strings.PidText;
            this.descriptionLabel.Text = WelmeBex.Resources.General.Strings.DescriptionText;
            this.descriptionTextBox.Text = WelmeBex.Resources.General.Strings.PidText;
            this.categoryLabel.Text = WelmeBex.Resources.General.Strings.CategoryText;
            this.categoryTextBox.Text = WelmeBex.Resources.General.Strings.EngineText;
            this.notesLabel.Text = WelmeBex.Resources.General.Strings.NotesText;
            this.manufacturerLabel.Text = WelmeBex.Resources.General.Strings.ManufacturerText;
            this.manufacturerTextBox.Text = WelmeBex.Resources.General.Strings.GenericText;
            this.informationGroupBox.Text = WelmeBex.Resources.General.Strings.InformationText;
            this.offsetLabel.Text = WelmeBex.Resources.General.Strings.MetricToEnglishOffsetText;
            this.metricUnitLabel.Text = WelmeBex.Resources.General.Strings.MetricUnitNameText;
            this.englishUnitLabel.Text = WelmeBex.Resources.General.Strings.EnglishUnitNameText;
            this.minValueLabel.Text = WelmeBex.Resources.General.Strings.MinValueText;
            this.maxValueLabel.Text = WelmeBex.Resources.General.Strings.MaxValueText;
            this.scaleFactorLabel.Text = WelmeBex.Resources.General.Strings.MetricToEnglishScaleFactorText;
            this.unitsGroupBox.Text = WelmeBex.Resources.General.Strings.UnitsText;
            this.moduleLabel.Text = WelmeBex.Resources.General.Strings.OBDModuleText;
            this.modeLabel.Text = WelmeBex.Resources.General.Strings.OBDModeText;
            this.pidNumberLabel.Text = WelmeBex.Resources.General.Strings.PidNumberText;
            this.equationLabel.Text = WelmeBex.Resources.General.Strings.EquationText;
            this.priorityLabel.Text = WelmeBex.Resources.General.Strings.PriorityText;
            this.obdInformationGroupBox.Text = WelmeBex.Resources.General.Strings.OBDInformationText;
            this.testButton.Text = WelmeBex.Resources.General.Strings.TestText;
            this.warningLabel.Text = WelmeBex.Resources.General.Strings.RawObdCommandWarning;
        }

        private void MarkInvalid(global::System.Windows.Forms.Control control, string message = null) {
            try {
                 
                bool oldEnabled = this.ButtonEnabled;
                this.errorHighlighter.__n4bf5122f344554c53bde2ebb(control, message);
                if ((oldEnabled != this.ButtonEnabled)) {
                    OnButtonEnabledChanged(new global::Dialogs.FlagEventArgs(this.ButtonEnabled));
                }
            }
            catch (global::System.Exception ex) {
                ShowError(ex);
            }
        }

        private void MarkValid(global::System.Windows.Forms.Control control) {
            bool oldEnabled = this.ButtonEnabled;
            this.errorHighlighter.__ndbc1b4c900ffe48d575b5da5(control);
            if ((oldEnabled != this.ButtonEnabled)) {
                OnButtonEnabledChanged(new global::Dialogs.FlagEventArgs(this.ButtonEnabled));
            }
        }

        private void ShowError(global::System.Exception ex) {
            this.appContext.ErrorBanner.DisplayError(ex);
        }

        private void ValidateNumber(global::System.Windows.Forms.TextBox box) {
            double number;
            if (((!global::System.Double.TryParse(box.Text, out number) 
                        || (global::System.Double.IsNaN(number) || global::System.Double.IsInfinity(number))))) {
                this.MarkInvalid(box);
            }
            else {
                this.MarkValid(box);
            }
        }

        private void ValidateNameAndManufacturer() {
            if (Core.ItemCatalog.Contains(this.nameTextBox.Text, this.manufacturerTextBox.Text)) {
                if (((this.nameTextBox.Text != this.originalName) 
                            || (this.manufacturerTextBox.Text != this.originalManufacturer))) {
                    this.MarkInvalid(this.nameTextBox);
                    this.MarkInvalid(this.manufacturerTextBox);
                    return;
                }
            }
            if (String.IsNullOrEmpty(this.nameTextBox.Text)) { this.MarkInvalid(this.nameTextBox); } 
            else { this.MarkValid(this.nameTextBox); }
            this.MarkValid(this.manufacturerTextBox);
        }

        private void MinValueTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                this.ValidateNumber(this.minValueTextBox);
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void MaxValueTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                this.ValidateNumber(this.maxValueTextBox);
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void ScaleFactorTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                this.ValidateNumber(this.scaleFactorTextBox);
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void OffsetTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                this.ValidateNumber(this.offsetTextBox);
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void EquationTextBox_TextChanged(object sender, global::System.EventArgs e) {
            if (this.ValidateEquation(true)) {
                this.ValidateMode(false);
                this.ValidatePidNumber(false);
            }
        }

        private bool ValidateEquation(bool calculate) {
            try {
                Core.PidEquation.Parse(this.equationTextBox.Text);
                if (calculate) {
                    Core.ItemCatalog.CalculateValue((Core.ManufacturedItem)this.CurrentPid, null);
                }
                this.MarkValid(this.equationTextBox);
            }
            catch (global::System.Exception ex) {
                this.MarkInvalid(this.equationTextBox, ex.Message);
                return false;
            }
            return true;
        }

        private void ModuleTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                if (!Core.ManufacturedItem.IsModule(this.moduleTextBox.Text)) { this.MarkInvalid(this.moduleTextBox); } 
                else { this.MarkValid(this.moduleTextBox); }
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void ModeTextBox_TextChanged(object sender, global::System.EventArgs e) {
            if (this.ValidateMode(true)) {
                this.ValidateEquation(false);
                this.ValidatePidNumber(false);
            }
        }

        private bool ValidateMode(bool calculate) {
            try {
                if (!Core.ManufacturedItem.IsMode(this.modeTextBox.Text)) {
                    this.MarkInvalid(this.modeTextBox);
                    return false;
                }
                if (calculate) {
                    Core.ItemCatalog.CalculateValue((Core.ManufacturedItem)this.CurrentPid, null);
                }
                this.MarkValid(this.modeTextBox);
            }
            catch (global::System.Exception ex) {
                this.MarkInvalid(this.modeTextBox, ex.Message);
                return false;
            }
            return true;
        }

        private void PidNumberTextBox_TextChanged(object sender, global::System.EventArgs e) {
            if (this.ValidatePidNumber(true)) {
                this.ValidateEquation(false);
                this.ValidateMode(false);
            }
        }

        private bool ValidatePidNumber(bool calculate) {
            try {
                if (String.IsNullOrWhiteSpace(this.pidNumberTextBox.Text)) {
                    this.MarkInvalid(this.pidNumberTextBox, global::App.PayloadLoader.ReadSegment61220Of36());
                    return false;
                }
                if (calculate) {
                    Core.ItemCatalog.CalculateValue((Core.ManufacturedItem)this.CurrentPid, null);
                }
                this.MarkValid(this.pidNumberTextBox);
            }
            catch (global::System.Exception ex) {
                this.MarkInvalid(this.pidNumberTextBox, ex.Message);
                return false;
            }
            return true;
        }

        private void NameTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                this.ValidateNameAndManufacturer();
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void ManufacturerTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                this.ValidateNameAndManufacturer();
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void DescriptionTextBox_TextChanged(object sender, global::System.EventArgs e) {
            try {
                if (String.IsNullOrEmpty(this.descriptionTextBox.Text)) { this.MarkInvalid(this.descriptionTextBox); } 
                else { this.MarkValid(this.descriptionTextBox); }
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        private void TestButton_Click(object sender, global::System.EventArgs e) {
            try {
                if (!this.appContext.Obd.GetConnection().IsLinkOpen()) {
                    this.testResultLabel.Text = WelmeBex.Resources.General.Strings.NotConnectedText;
                    return;
                }
                Core.BrowseItem dList = this.CurrentPid;
                this.testButton.Enabled = false;
                
                Dispatch.UiDispatcher.RunInBackground(new global::System.Windows.Forms.MethodInvoker(
                        () => {
                            try {
                                // tests the pid through the test utility
                                var result = this.appContext.Obd.GetPidService().TestPid((Core.PidCodepoint)dList);
                                Dispatch.UiDispatcher.InvokeOnUi(this, new global::System.Windows.Forms.MethodInvoker(() => {
                                    if ((result.GetAnswerCount() > 0)) {
                                        this.testResultLabel.Text = String.Format(global::App.PayloadLoader.LoadTextAt12846Len16(), WelmeBex.Resources.General.Strings.SucceededText, result.GetAnswerData(0).ToString());
                                    }
                                    else {
                                        this.testResultLabel.Text = WelmeBex.Resources.General.Strings.FailText;
                                    }
                                    
                                }));
                            }
                            catch (global::System.Exception ex) {
                                Dispatch.UiDispatcher.InvokeOnUi(this, new global::System.Windows.Forms.MethodInvoker(() => {
                                    this.testResultLabel.Text = ex.Message;
                                }));
                            }
                            finally {
                                Dispatch.UiDispatcher.InvokeOnUi(this, new global::System.Windows.Forms.MethodInvoker(this.UpdateTestButtonState));
                            }
                            
                        }));
            }
            catch (global::System.Exception ex) {
                this.testResultLabel.Text = ex.Message;
            }
        }

        private void InsertPidButton_Click(object sender, global::System.EventArgs e) {
            try {
                global::PidSelection.PidSelectorDialog settings = new global::PidSelection.PidSelectorDialog();
                settings.LoadSession(this.appContext);
                settings.MultiSelect = false;
                settings.HideStandardPidsTab();
                settings.HideCalculatedPidsTab();
                settings.HidePidPluginsTab();
                using (Forms2.DialogHost dialog = new Forms2.DialogHost()) {
                    dialog.SetContent(settings);
                    settings.PidChosen += (sender1, its) => {
                        dialog.DialogResult = global::System.Windows.Forms.DialogResult.OK;
                    };
                    if ((dialog.ShowDialog(this) == global::System.Windows.Forms.DialogResult.OK)) {
                        HostEvents.DataMapping[] results = settings.GetSelectedPids();
                        if (((results != null) 
                                    && (results.Length != 0))) {
                            Core.PidCodepoint newPid = ((HostEvents.BoundValueSource)(results[0])).GetPid();
                            if (((newPid) is Core.PredefinedPid)) {
                                this.equationTextBox.Text = (this.equationTextBox.Text + String.Format(global::App.PayloadLoader.ReadSegment60610Of30(), newPid.GetEquationIdentifier().GetValue()));
                            }
                            else if (((newPid) is Core.ManufacturedItem)) {
                                this.equationTextBox.Text = (this.equationTextBox.Text + String.Format(global::App.PayloadLoader.ReadSegment59950Of36(), newPid.GetEquationIdentifier().GetValue()));
                            }
                        }
                    }
                }
            }
            catch (global::System.Exception ex) {
                this.ShowError(ex);
            }
        }

        /// <summary>
        /// The PID built from the values currently entered in the editor.
        /// </summary>
        public Core.BrowseItem CurrentPid {
            get {
                Core.PidIdentifier value;
                if ((this.editedPid != null)) {
                    value = ((Core.PidCodepoint)(this.editedPid)).GetEquationIdentifier();
                }
                else { value = Core.PidIdentifier.CreateNew(); }
                return new Core.ManufacturedItem(this.nameTextBox.Text, this.descriptionTextBox.Text, this.categoryTextBox.Text, this.manufacturerTextBox.Text, Core.ItemCatalog.Current, new Core.UnitNames(this.metricUnitTextBox.Text, this.englishUnitTextBox.Text), new Core.AxisRange(double.Parse(this.minValueTextBox.Text), double.Parse(this.maxValueTextBox.Text)), double.Parse(this.scaleFactorTextBox.Text), double.Parse(this.offsetTextBox.Text), this.moduleTextBox.Text, this.modeTextBox.Text, this.pidNumberTextBox.Text, Core.PidEquation.Parse(this.equationTextBox.Text), this.notesTextBox.Text, value, this.updateFrequencies[this.priorityComboBox.SelectedIndex]);
            }
        }

        /// <summary>
        /// True if the OK button is enabled.
        /// </summary>
        public bool ButtonEnabled {
            get {
                return !(this.errorHighlighter.__ndc0e9c3658a1a3ed1ec94274());
            }
        }

        /// <summary>
        /// Signals that the ButtonEnabled value has changed.
        /// </summary>
        public event global::System.EventHandler<global::Dialogs.FlagEventArgs> SetButtonState;

        private void OnButtonEnabledChanged(global::Dialogs.FlagEventArgs e) {
            global::System.EventHandler<global::Dialogs.FlagEventArgs> temp = this.SetButtonState;
            if ((temp != null)) {
                temp(this, e);
            }
        }

        /// <summary>
        /// Return null for no icon
        /// </summary>
        public global::System.Drawing.Icon Icon {
            get {
                return null;
            }
        }

        public string TitleText {
            get {
                return WelmeBex.Resources.General.Strings.UserDefinedPIDEditorCaption;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing 
                        && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mainLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.informationGroupBox = new global::System.Windows.Forms.GroupBox();
            this.informationLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.nameLabel = new global::System.Windows.Forms.Label();
            this.nameTextBox = new global::System.Windows.Forms.TextBox();
            this.descriptionLabel = new global::System.Windows.Forms.Label();
            this.descriptionTextBox = new global::System.Windows.Forms.TextBox();
            this.categoryLabel = new global::System.Windows.Forms.Label();
            this.categoryTextBox = new global::System.Windows.Forms.TextBox();
            this.notesLabel = new global::System.Windows.Forms.Label();
            this.notesTextBox = new global::System.Windows.Forms.TextBox();
            this.manufacturerLabel = new global::System.Windows.Forms.Label();
            this.manufacturerTextBox = new global::System.Windows.Forms.TextBox();
            this.unitsGroupBox = new global::System.Windows.Forms.GroupBox();
            this.unitsLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.offsetLabel = new global::System.Windows.Forms.Label();
            this.metricUnitLabel = new global::System.Windows.Forms.Label();
            this.englishUnitLabel = new global::System.Windows.Forms.Label();
            this.minValueLabel = new global::System.Windows.Forms.Label();
            this.minValueTextBox = new global::System.Windows.Forms.TextBox();
            this.scaleFactorTextBox = new global::System.Windows.Forms.TextBox();
            this.maxValueTextBox = new global::System.Windows.Forms.TextBox();
            this.maxValueLabel = new global::System.Windows.Forms.Label();
            this.conversionNoteLabel = new global::System.Windows.Forms.Label();
            this.metricUnitTextBox = new global::System.Windows.Forms.TextBox();
            this.englishUnitTextBox = new global::System.Windows.Forms.TextBox();
            this.offsetTextBox = new global::System.Windows.Forms.TextBox();
            this.scaleFactorLabel = new global::System.Windows.Forms.Label();
            this.obdInformationGroupBox = new global::System.Windows.Forms.GroupBox();
            this.obdInformationLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.moduleLabel = new global::System.Windows.Forms.Label();
            this.moduleTextBox = new global::System.Windows.Forms.TextBox();
            this.modeLabel = new global::System.Windows.Forms.Label();
            this.modeTextBox = new global::System.Windows.Forms.TextBox();
            this.pidNumberLabel = new global::System.Windows.Forms.Label();
            this.pidNumberTextBox = new global::System.Windows.Forms.TextBox();
            this.equationLabel = new global::System.Windows.Forms.Label();
            this.moduleHintLabel = new global::System.Windows.Forms.Label();
            this.modeHintLabel = new global::System.Windows.Forms.Label();
            this.pidNumberHintLabel = new global::System.Windows.Forms.Label();
            this.priorityLabel = new global::System.Windows.Forms.Label();
            this.priorityComboBox = new global::System.Windows.Forms.ComboBox();
            this.equationTextBox = new global::System.Windows.Forms.TextBox();
            this.equationHelperLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.equationHintLabel = new global::System.Windows.Forms.Label();
            this.insertPidButton = new global::System.Windows.Forms.Button();
            this.testLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.testButton = new global::System.Windows.Forms.Button();
            this.testResultLabel = new global::System.Windows.Forms.Label();
            this.warningLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.warningPictureBox = new global::System.Windows.Forms.PictureBox();
            this.warningLabel = new global::System.Windows.Forms.Label();
            this.mainLayoutPanel.SuspendLayout();
            this.informationGroupBox.SuspendLayout();
            this.informationLayoutPanel.SuspendLayout();
            this.unitsGroupBox.SuspendLayout();
            this.unitsLayoutPanel.SuspendLayout();
            this.obdInformationGroupBox.SuspendLayout();
            this.obdInformationLayoutPanel.SuspendLayout();
            this.equationHelperLayoutPanel.SuspendLayout();
            this.testLayoutPanel.SuspendLayout();
            this.warningLayoutPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = 2;
            this.mainLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 51.35135F));
            this.mainLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 48.64865F));
            this.mainLayoutPanel.Controls.Add(this.informationGroupBox, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.unitsGroupBox, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.obdInformationGroupBox, 1, 0);
            this.mainLayoutPanel.Controls.Add(this.testLayoutPanel, 1, 2);
            this.mainLayoutPanel.Controls.Add(this.warningLayoutPanel, 0, 3);
            this.mainLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new global::System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = global::App.PayloadLoader.DecodeText220();
            this.mainLayoutPanel.RowCount = 4;
            this.mainLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 55F));
            this.mainLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 45F));
            this.mainLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainLayoutPanel.Size = new global::System.Drawing.Size(777, 394);
            this.mainLayoutPanel.TabIndex = 0;
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Controls.Add(this.informationLayoutPanel);
            this.informationGroupBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.informationGroupBox.Location = new global::System.Drawing.Point(3, 3);
            this.informationGroupBox.Name = global::App.PayloadLoader.DecodeText221();
            this.informationGroupBox.Size = new global::System.Drawing.Size(392, 166);
            this.informationGroupBox.TabIndex = 2;
            this.informationGroupBox.TabStop = false;
            this.informationGroupBox.Text = global::App.PayloadLoader.DecodeText222();
            // 
            // informationLayoutPanel
            // 
            this.informationLayoutPanel.ColumnCount = 3;
            this.informationLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.informationLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.informationLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.informationLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.informationLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.informationLayoutPanel.Controls.Add(this.descriptionLabel, 0, 1);
            this.informationLayoutPanel.Controls.Add(this.descriptionTextBox, 1, 1);
            this.informationLayoutPanel.Controls.Add(this.categoryLabel, 0, 2);
            this.informationLayoutPanel.Controls.Add(this.categoryTextBox, 1, 2);
            this.informationLayoutPanel.Controls.Add(this.notesLabel, 0, 4);
            this.informationLayoutPanel.Controls.Add(this.notesTextBox, 1, 4);
            this.informationLayoutPanel.Controls.Add(this.manufacturerLabel, 0, 3);
            this.informationLayoutPanel.Controls.Add(this.manufacturerTextBox, 1, 3);
            this.informationLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.informationLayoutPanel.Location = new global::System.Drawing.Point(3, 16);
            this.informationLayoutPanel.Name = global::App.PayloadLoader.DecodeText003();
            this.informationLayoutPanel.RowCount = 5;
            this.informationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.informationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.informationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.informationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.informationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.informationLayoutPanel.Size = new global::System.Drawing.Size(386, 147);
            this.informationLayoutPanel.TabIndex = 4;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.nameLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.nameLabel.Location = new global::System.Drawing.Point(3, 0);
            this.nameLabel.Name = global::App.PayloadLoader.DecodeText223();
            this.nameLabel.Size = new global::System.Drawing.Size(70, 26);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = global::App.PayloadLoader.DecodeText011();
            this.nameLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.Location = new global::System.Drawing.Point(79, 3);
            this.nameTextBox.Name = global::App.PayloadLoader.DecodeText224();
            this.nameTextBox.Size = new global::System.Drawing.Size(185, 20);
            this.nameTextBox.TabIndex = 0;
            this.nameTextBox.Text = global::App.PayloadLoader.DecodeText225();
            this.nameTextBox.TextChanged += new global::System.EventHandler(this.NameTextBox_TextChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Location = new global::System.Drawing.Point(3, 26);
            this.descriptionLabel.Name = global::App.PayloadLoader.DecodeText226();
            this.descriptionLabel.Size = new global::System.Drawing.Size(70, 26);
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = global::App.PayloadLoader.DecodeText096();
            this.descriptionLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.descriptionTextBox.Location = new global::System.Drawing.Point(79, 29);
            this.descriptionTextBox.Name = global::App.PayloadLoader.DecodeText227();
            this.descriptionTextBox.Size = new global::System.Drawing.Size(185, 20);
            this.descriptionTextBox.TabIndex = 1;
            this.descriptionTextBox.Text = global::App.PayloadLoader.DecodeText225();
            this.descriptionTextBox.TextChanged += new global::System.EventHandler(this.DescriptionTextBox_TextChanged);
            // 
            // categoryLabel
            // 
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.categoryLabel.Location = new global::System.Drawing.Point(3, 52);
            this.categoryLabel.Name = global::App.PayloadLoader.DecodeText004();
            this.categoryLabel.Size = new global::System.Drawing.Size(70, 26);
            this.categoryLabel.TabIndex = 20;
            this.categoryLabel.Text = global::App.PayloadLoader.DecodeText005();
            this.categoryLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // categoryTextBox
            // 
            this.categoryTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.categoryTextBox.Location = new global::System.Drawing.Point(79, 55);
            this.categoryTextBox.Name = global::App.PayloadLoader.DecodeText228();
            this.categoryTextBox.Size = new global::System.Drawing.Size(185, 20);
            this.categoryTextBox.TabIndex = 2;
            this.categoryTextBox.Text = global::App.PayloadLoader.DecodeText229();
            // 
            // notesLabel
            // 
            this.notesLabel.AutoSize = true;
            this.notesLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.notesLabel.Location = new global::System.Drawing.Point(3, 104);
            this.notesLabel.Name = global::App.PayloadLoader.DecodeText230();
            this.notesLabel.Size = new global::System.Drawing.Size(70, 43);
            this.notesLabel.TabIndex = 21;
            this.notesLabel.Text = global::App.PayloadLoader.DecodeText231();
            this.notesLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // notesTextBox
            // 
            this.informationLayoutPanel.SetColumnSpan(this.notesTextBox, 2);
            this.notesTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.notesTextBox.Location = new global::System.Drawing.Point(79, 107);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = global::App.PayloadLoader.DecodeText232();
            this.notesTextBox.Size = new global::System.Drawing.Size(304, 37);
            this.notesTextBox.TabIndex = 22;
            // 
            // manufacturerLabel
            // 
            this.manufacturerLabel.AutoSize = true;
            this.manufacturerLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.manufacturerLabel.Location = new global::System.Drawing.Point(3, 78);
            this.manufacturerLabel.Name = global::App.PayloadLoader.DecodeText007();
            this.manufacturerLabel.Size = new global::System.Drawing.Size(70, 26);
            this.manufacturerLabel.TabIndex = 23;
            this.manufacturerLabel.Text = global::App.PayloadLoader.DecodeText008();
            this.manufacturerLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // manufacturerTextBox
            // 
            this.manufacturerTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.manufacturerTextBox.Location = new global::System.Drawing.Point(79, 81);
            this.manufacturerTextBox.Name = global::App.PayloadLoader.DecodeText233();
            this.manufacturerTextBox.Size = new global::System.Drawing.Size(185, 20);
            this.manufacturerTextBox.TabIndex = 24;
            this.manufacturerTextBox.Text = global::App.PayloadLoader.DecodeText234();
            this.manufacturerTextBox.TextChanged += new global::System.EventHandler(this.ManufacturerTextBox_TextChanged);
            // 
            // unitsGroupBox
            // 
            this.unitsGroupBox.Controls.Add(this.unitsLayoutPanel);
            this.unitsGroupBox.Location = new global::System.Drawing.Point(3, 175);
            this.unitsGroupBox.Name = global::App.PayloadLoader.DecodeText235();
            this.mainLayoutPanel.SetRowSpan(this.unitsGroupBox, 2);
            this.unitsGroupBox.Size = new global::System.Drawing.Size(392, 182);
            this.unitsGroupBox.TabIndex = 3;
            this.unitsGroupBox.TabStop = false;
            this.unitsGroupBox.Text = global::App.PayloadLoader.DecodeText070();
            // 
            // unitsLayoutPanel
            // 
            this.unitsLayoutPanel.ColumnCount = 3;
            this.unitsLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.unitsLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.unitsLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.unitsLayoutPanel.Controls.Add(this.offsetLabel, 0, 5);
            this.unitsLayoutPanel.Controls.Add(this.metricUnitLabel, 0, 0);
            this.unitsLayoutPanel.Controls.Add(this.englishUnitLabel, 0, 1);
            this.unitsLayoutPanel.Controls.Add(this.minValueLabel, 0, 2);
            this.unitsLayoutPanel.Controls.Add(this.minValueTextBox, 1, 2);
            this.unitsLayoutPanel.Controls.Add(this.scaleFactorTextBox, 1, 4);
            this.unitsLayoutPanel.Controls.Add(this.maxValueTextBox, 1, 3);
            this.unitsLayoutPanel.Controls.Add(this.maxValueLabel, 0, 3);
            this.unitsLayoutPanel.Controls.Add(this.conversionNoteLabel, 2, 4);
            this.unitsLayoutPanel.Controls.Add(this.metricUnitTextBox, 1, 0);
            this.unitsLayoutPanel.Controls.Add(this.englishUnitTextBox, 1, 1);
            this.unitsLayoutPanel.Controls.Add(this.offsetTextBox, 1, 5);
            this.unitsLayoutPanel.Controls.Add(this.scaleFactorLabel, 0, 4);
            this.unitsLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.unitsLayoutPanel.Location = new global::System.Drawing.Point(3, 16);
            this.unitsLayoutPanel.Name = global::App.PayloadLoader.DecodeText060();
            this.unitsLayoutPanel.RowCount = 7;
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.unitsLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.unitsLayoutPanel.Size = new global::System.Drawing.Size(386, 163);
            this.unitsLayoutPanel.TabIndex = 0;
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.offsetLabel.Location = new global::System.Drawing.Point(3, 130);
            this.offsetLabel.Name = global::App.PayloadLoader.DecodeText236();
            this.offsetLabel.Size = new global::System.Drawing.Size(148, 26);
            this.offsetLabel.TabIndex = 11;
            this.offsetLabel.Text = global::App.PayloadLoader.DecodeText237();
            this.offsetLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metricUnitLabel
            // 
            this.metricUnitLabel.AutoSize = true;
            this.metricUnitLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.metricUnitLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.metricUnitLabel.Location = new global::System.Drawing.Point(3, 0);
            this.metricUnitLabel.Name = global::App.PayloadLoader.DecodeText238();
            this.metricUnitLabel.Size = new global::System.Drawing.Size(148, 26);
            this.metricUnitLabel.TabIndex = 4;
            this.metricUnitLabel.Text = global::App.PayloadLoader.DecodeText239();
            this.metricUnitLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // englishUnitLabel
            // 
            this.englishUnitLabel.AutoSize = true;
            this.englishUnitLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.englishUnitLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.englishUnitLabel.Location = new global::System.Drawing.Point(3, 26);
            this.englishUnitLabel.Name = global::App.PayloadLoader.DecodeText240();
            this.englishUnitLabel.Size = new global::System.Drawing.Size(148, 26);
            this.englishUnitLabel.TabIndex = 1;
            this.englishUnitLabel.Text = global::App.PayloadLoader.DecodeText241();
            this.englishUnitLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minValueLabel
            // 
            this.minValueLabel.AutoSize = true;
            this.minValueLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.minValueLabel.Location = new global::System.Drawing.Point(3, 52);
            this.minValueLabel.Name = global::App.PayloadLoader.DecodeText242();
            this.minValueLabel.Size = new global::System.Drawing.Size(148, 26);
            this.minValueLabel.TabIndex = 13;
            this.minValueLabel.Text = global::App.PayloadLoader.DecodeText243();
            this.minValueLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minValueTextBox
            // 
            this.minValueTextBox.Location = new global::System.Drawing.Point(157, 55);
            this.minValueTextBox.Name = global::App.PayloadLoader.DecodeText244();
            this.minValueTextBox.Size = new global::System.Drawing.Size(100, 20);
            this.minValueTextBox.TabIndex = 9;
            this.minValueTextBox.Text = global::App.PayloadLoader.DecodeText245();
            this.minValueTextBox.TextChanged += new global::System.EventHandler(this.MinValueTextBox_TextChanged);
            // 
            // scaleFactorTextBox
            // 
            this.scaleFactorTextBox.Location = new global::System.Drawing.Point(157, 107);
            this.scaleFactorTextBox.Name = global::App.PayloadLoader.DecodeText246();
            this.scaleFactorTextBox.Size = new global::System.Drawing.Size(100, 20);
            this.scaleFactorTextBox.TabIndex = 11;
            this.scaleFactorTextBox.Text = global::App.PayloadLoader.DecodeText247();
            this.scaleFactorTextBox.TextChanged += new global::System.EventHandler(this.ScaleFactorTextBox_TextChanged);
            // 
            // maxValueTextBox
            // 
            this.maxValueTextBox.Location = new global::System.Drawing.Point(157, 81);
            this.maxValueTextBox.Name = global::App.PayloadLoader.DecodeText248();
            this.maxValueTextBox.Size = new global::System.Drawing.Size(100, 20);
            this.maxValueTextBox.TabIndex = 10;
            this.maxValueTextBox.Text = global::App.PayloadLoader.DecodeText249();
            this.maxValueTextBox.TextChanged += new global::System.EventHandler(this.MaxValueTextBox_TextChanged);
            // 
            // maxValueLabel
            // 
            this.maxValueLabel.AutoSize = true;
            this.maxValueLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.maxValueLabel.Location = new global::System.Drawing.Point(3, 78);
            this.maxValueLabel.Name = global::App.PayloadLoader.DecodeText250();
            this.maxValueLabel.Size = new global::System.Drawing.Size(148, 26);
            this.maxValueLabel.TabIndex = 14;
            this.maxValueLabel.Text = global::App.PayloadLoader.DecodeText251();
            this.maxValueLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // conversionNoteLabel
            // 
            this.conversionNoteLabel.AutoSize = true;
            this.conversionNoteLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.conversionNoteLabel.Location = new global::System.Drawing.Point(263, 104);
            this.conversionNoteLabel.Name = global::App.PayloadLoader.DecodeText252();
            this.unitsLayoutPanel.SetRowSpan(this.conversionNoteLabel, 2);
            this.conversionNoteLabel.Size = new global::System.Drawing.Size(120, 52);
            this.conversionNoteLabel.TabIndex = 17;
            this.conversionNoteLabel.Text = global::App.PayloadLoader.DecodeText253();
            this.conversionNoteLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metricUnitTextBox
            // 
            this.metricUnitTextBox.Location = new global::System.Drawing.Point(157, 3);
            this.metricUnitTextBox.Name = global::App.PayloadLoader.DecodeText254();
            this.metricUnitTextBox.Size = new global::System.Drawing.Size(100, 20);
            this.metricUnitTextBox.TabIndex = 7;
            // 
            // englishUnitTextBox
            // 
            this.englishUnitTextBox.Location = new global::System.Drawing.Point(157, 29);
            this.englishUnitTextBox.Name = global::App.PayloadLoader.DecodeText255();
            this.englishUnitTextBox.Size = new global::System.Drawing.Size(100, 20);
            this.englishUnitTextBox.TabIndex = 8;
            // 
            // offsetTextBox
            // 
            this.offsetTextBox.Location = new global::System.Drawing.Point(157, 133);
            this.offsetTextBox.Name = global::App.PayloadLoader.DecodeText256();
            this.offsetTextBox.Size = new global::System.Drawing.Size(100, 20);
            this.offsetTextBox.TabIndex = 12;
            this.offsetTextBox.Text = global::App.PayloadLoader.DecodeText245();
            this.offsetTextBox.TextChanged += new global::System.EventHandler(this.OffsetTextBox_TextChanged);
            // 
            // scaleFactorLabel
            // 
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.scaleFactorLabel.Location = new global::System.Drawing.Point(3, 104);
            this.scaleFactorLabel.Name = global::App.PayloadLoader.DecodeText257();
            this.scaleFactorLabel.Size = new global::System.Drawing.Size(148, 26);
            this.scaleFactorLabel.TabIndex = 9;
            this.scaleFactorLabel.Text = global::App.PayloadLoader.DecodeText258();
            this.scaleFactorLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // obdInformationGroupBox
            // 
            this.obdInformationGroupBox.Controls.Add(this.obdInformationLayoutPanel);
            this.obdInformationGroupBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.obdInformationGroupBox.Location = new global::System.Drawing.Point(401, 3);
            this.obdInformationGroupBox.Name = global::App.PayloadLoader.DecodeText259();
            this.mainLayoutPanel.SetRowSpan(this.obdInformationGroupBox, 2);
            this.obdInformationGroupBox.Size = new global::System.Drawing.Size(373, 307);
            this.obdInformationGroupBox.TabIndex = 22;
            this.obdInformationGroupBox.TabStop = false;
            this.obdInformationGroupBox.Text = global::App.PayloadLoader.DecodeText260();
            // 
            // obdInformationLayoutPanel
            // 
            this.obdInformationLayoutPanel.ColumnCount = 2;
            this.obdInformationLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.obdInformationLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.obdInformationLayoutPanel.Controls.Add(this.moduleLabel, 0, 0);
            this.obdInformationLayoutPanel.Controls.Add(this.moduleTextBox, 1, 0);
            this.obdInformationLayoutPanel.Controls.Add(this.modeLabel, 0, 2);
            this.obdInformationLayoutPanel.Controls.Add(this.modeTextBox, 1, 2);
            this.obdInformationLayoutPanel.Controls.Add(this.pidNumberLabel, 0, 4);
            this.obdInformationLayoutPanel.Controls.Add(this.pidNumberTextBox, 1, 4);
            this.obdInformationLayoutPanel.Controls.Add(this.equationLabel, 0, 6);
            this.obdInformationLayoutPanel.Controls.Add(this.moduleHintLabel, 1, 1);
            this.obdInformationLayoutPanel.Controls.Add(this.modeHintLabel, 1, 3);
            this.obdInformationLayoutPanel.Controls.Add(this.pidNumberHintLabel, 1, 5);
            this.obdInformationLayoutPanel.Controls.Add(this.priorityLabel, 0, 8);
            this.obdInformationLayoutPanel.Controls.Add(this.priorityComboBox, 1, 8);
            this.obdInformationLayoutPanel.Controls.Add(this.equationTextBox, 1, 6);
            this.obdInformationLayoutPanel.Controls.Add(this.equationHelperLayoutPanel, 1, 7);
            this.obdInformationLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.obdInformationLayoutPanel.Location = new global::System.Drawing.Point(3, 16);
            this.obdInformationLayoutPanel.Name = global::App.PayloadLoader.DecodeText261();
            this.obdInformationLayoutPanel.RowCount = 10;
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.obdInformationLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.obdInformationLayoutPanel.Size = new global::System.Drawing.Size(367, 288);
            this.obdInformationLayoutPanel.TabIndex = 0;
            // 
            // moduleLabel
            // 
            this.moduleLabel.AutoSize = true;
            this.moduleLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.moduleLabel.Location = new global::System.Drawing.Point(3, 0);
            this.moduleLabel.Name = global::App.PayloadLoader.DecodeText262();
            this.moduleLabel.Size = new global::System.Drawing.Size(68, 26);
            this.moduleLabel.TabIndex = 18;
            this.moduleLabel.Text = global::App.PayloadLoader.ReadSegment62266Of20();
            this.moduleLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moduleTextBox
            // 
            this.moduleTextBox.Location = new global::System.Drawing.Point(77, 3);
            this.moduleTextBox.Name = global::App.PayloadLoader.ReadSegment29490Of32();
            this.moduleTextBox.Size = new global::System.Drawing.Size(175, 20);
            this.moduleTextBox.TabIndex = 3;
            this.moduleTextBox.Text = global::App.PayloadLoader.ReadSegment23594Of6();
            this.moduleTextBox.TextChanged += new global::System.EventHandler(this.ModuleTextBox_TextChanged);
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.modeLabel.Location = new global::System.Drawing.Point(3, 46);
            this.modeLabel.Name = global::App.PayloadLoader.ReadSegment28932Of24();
            this.modeLabel.Size = new global::System.Drawing.Size(68, 26);
            this.modeLabel.TabIndex = 20;
            this.modeLabel.Text = global::App.PayloadLoader.ReadSegment28442Of16();
            this.modeLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // modeTextBox
            // 
            this.modeTextBox.Location = new global::System.Drawing.Point(77, 49);
            this.modeTextBox.Name = global::App.PayloadLoader.ReadSegment28208Of28();
            this.modeTextBox.Size = new global::System.Drawing.Size(175, 20);
            this.modeTextBox.TabIndex = 4;
            this.modeTextBox.Text = global::App.PayloadLoader.ReadSegment21420Of4();
            this.modeTextBox.TextChanged += new global::System.EventHandler(this.ModeTextBox_TextChanged);
            // 
            // pidNumberLabel
            // 
            this.pidNumberLabel.AutoSize = true;
            this.pidNumberLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pidNumberLabel.Location = new global::System.Drawing.Point(3, 92);
            this.pidNumberLabel.Name = global::App.PayloadLoader.ReadSegment27642Of42();
            this.pidNumberLabel.Size = new global::System.Drawing.Size(68, 26);
            this.pidNumberLabel.TabIndex = 22;
            this.pidNumberLabel.Text = global::App.PayloadLoader.ReadSegment26430Of20();
            this.pidNumberLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pidNumberTextBox
            // 
            this.pidNumberTextBox.Location = new global::System.Drawing.Point(77, 95);
            this.pidNumberTextBox.Name = global::App.PayloadLoader.ReadSegment26132Of46();
            this.pidNumberTextBox.Size = new global::System.Drawing.Size(175, 20);
            this.pidNumberTextBox.TabIndex = 5;
            this.pidNumberTextBox.Text = global::App.PayloadLoader.ReadSegment25308Of8();
            this.pidNumberTextBox.TextChanged += new global::System.EventHandler(this.PidNumberTextBox_TextChanged);
            // 
            // equationLabel
            // 
            this.equationLabel.AutoSize = true;
            this.equationLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.equationLabel.Location = new global::System.Drawing.Point(3, 138);
            this.equationLabel.Name = global::App.PayloadLoader.ReadSegment25026Of24();
            this.equationLabel.Size = new global::System.Drawing.Size(68, 26);
            this.equationLabel.TabIndex = 24;
            this.equationLabel.Text = global::App.PayloadLoader.ReadSegment24598Of14();
            this.equationLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // moduleHintLabel
            // 
            this.moduleHintLabel.AutoSize = true;
            this.moduleHintLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.moduleHintLabel.Location = new global::System.Drawing.Point(77, 26);
            this.moduleHintLabel.Name = global::App.PayloadLoader.ReadSegment24254Of36();
            this.moduleHintLabel.Size = new global::System.Drawing.Size(287, 20);
            this.moduleHintLabel.TabIndex = 27;
            this.moduleHintLabel.Text = global::App.PayloadLoader.ReadSegment23550Of84();
            // 
            // modeHintLabel
            // 
            this.modeHintLabel.AutoSize = true;
            this.modeHintLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.modeHintLabel.Location = new global::System.Drawing.Point(77, 72);
            this.modeHintLabel.Name = global::App.PayloadLoader.ReadSegment22242Of32();
            this.modeHintLabel.Size = new global::System.Drawing.Size(287, 20);
            this.modeHintLabel.TabIndex = 28;
            this.modeHintLabel.Text = global::App.PayloadLoader.ReadSegment21380Of44();
            // 
            // pidNumberHintLabel
            // 
            this.pidNumberHintLabel.AutoSize = true;
            this.pidNumberHintLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pidNumberHintLabel.Location = new global::System.Drawing.Point(77, 118);
            this.pidNumberHintLabel.Name = global::App.PayloadLoader.ReadSegment20450Of38();
            this.pidNumberHintLabel.Size = new global::System.Drawing.Size(287, 20);
            this.pidNumberHintLabel.TabIndex = 29;
            this.pidNumberHintLabel.Text = global::App.PayloadLoader.ReadSegment19282Of38();
            // 
            // priorityLabel
            // 
            this.priorityLabel.AutoSize = true;
            this.priorityLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.priorityLabel.Location = new global::System.Drawing.Point(3, 206);
            this.priorityLabel.Name = global::App.PayloadLoader.ReadSegment18692Of26();
            this.priorityLabel.Size = new global::System.Drawing.Size(68, 27);
            this.priorityLabel.TabIndex = 34;
            this.priorityLabel.Text = global::App.PayloadLoader.ReadSegment27906Of16();
            this.priorityLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            this.priorityComboBox.Location = new global::System.Drawing.Point(77, 209);
            this.priorityComboBox.Name = global::App.PayloadLoader.ReadSegment17640Of32();
            this.priorityComboBox.Size = new global::System.Drawing.Size(175, 21);
            this.priorityComboBox.TabIndex = 35;
            // 
            // equationTextBox
            // 
            this.equationTextBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.equationTextBox.Location = new global::System.Drawing.Point(77, 141);
            this.equationTextBox.Name = global::App.PayloadLoader.ReadSegment17180Of28();
            this.equationTextBox.Size = new global::System.Drawing.Size(287, 20);
            this.equationTextBox.Margin = new global::System.Windows.Forms.Padding(0, 0, 20, 0);
            this.equationTextBox.TabIndex = 6;
            this.equationTextBox.Text = global::App.PayloadLoader.ReadSegment16452Of26();
            this.equationTextBox.TextChanged += new global::System.EventHandler(this.EquationTextBox_TextChanged);
            // 
            // equationHelperLayoutPanel
            // 
            this.equationHelperLayoutPanel.ColumnCount = 2;
            this.equationHelperLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.equationHelperLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.equationHelperLayoutPanel.Controls.Add(this.equationHintLabel, 0, 0);
            this.equationHelperLayoutPanel.Controls.Add(this.insertPidButton, 1, 0);
            this.equationHelperLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.equationHelperLayoutPanel.Location = new global::System.Drawing.Point(77, 167);
            this.equationHelperLayoutPanel.Name = global::App.PayloadLoader.DecodeText192();
            this.equationHelperLayoutPanel.RowCount = 1;
            this.equationHelperLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.equationHelperLayoutPanel.Size = new global::System.Drawing.Size(287, 36);
            this.equationHelperLayoutPanel.TabIndex = 37;
            // 
            // equationHintLabel
            // 
            this.equationHintLabel.AutoSize = true;
            this.equationHintLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.equationHintLabel.Location = new global::System.Drawing.Point(3, 0);
            this.equationHintLabel.Name = global::App.PayloadLoader.ReadSegment16002Of32();
            this.equationHintLabel.Size = new global::System.Drawing.Size(172, 36);
            this.equationHintLabel.TabIndex = 26;
            this.equationHintLabel.Text = global::App.PayloadLoader.ReadSegment15322Of48();
            // 
            // insertPidButton
            // 
            this.insertPidButton.AutoSize = true;
            this.insertPidButton.Location = new global::System.Drawing.Point(181, 3);
            this.insertPidButton.Name = global::App.PayloadLoader.ReadSegment14288Of30();
            this.insertPidButton.Size = new global::System.Drawing.Size(103, 23);
            this.insertPidButton.TabIndex = 36;
            this.insertPidButton.Text = global::App.PayloadLoader.ReadSegment68380Of38();
            this.insertPidButton.UseVisualStyleBackColor = true;
            this.insertPidButton.Click += new global::System.EventHandler(this.InsertPidButton_Click);
            // 
            // testLayoutPanel
            // 
            this.testLayoutPanel.ColumnCount = 2;
            this.testLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.testLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.testLayoutPanel.Controls.Add(this.testButton, 0, 0);
            this.testLayoutPanel.Controls.Add(this.testResultLabel, 1, 0);
            this.testLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.testLayoutPanel.Location = new global::System.Drawing.Point(401, 316);
            this.testLayoutPanel.Name = global::App.PayloadLoader.ReadSegment67910Of40();
            this.testLayoutPanel.RowCount = 2;
            this.testLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.testLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.testLayoutPanel.Size = new global::System.Drawing.Size(373, 44);
            this.testLayoutPanel.TabIndex = 23;
            // 
            // testButton
            // 
            this.testButton.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.testButton.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.testButton.Location = new global::System.Drawing.Point(3, 3);
            this.testButton.Name = global::App.PayloadLoader.ReadSegment11884Of20();
            this.testButton.Size = new global::System.Drawing.Size(75, 23);
            this.testButton.TabIndex = 0;
            this.testButton.Text = global::App.PayloadLoader.ReadSegment9120Of8();
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new global::System.EventHandler(this.TestButton_Click);
            // 
            // testResultLabel
            // 
            this.testResultLabel.AutoSize = true;
            this.testResultLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.testResultLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.testResultLabel.Location = new global::System.Drawing.Point(87, 0);
            this.testResultLabel.Margin = new global::System.Windows.Forms.Padding(6, 0, 3, 0);
            this.testResultLabel.Name = global::App.PayloadLoader.ReadSegment11300Of30();
            this.testResultLabel.Size = new global::System.Drawing.Size(283, 29);
            this.testResultLabel.TabIndex = 1;
            this.testResultLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // warningLayoutPanel
            // 
            this.warningLayoutPanel.ColumnCount = 2;
            this.mainLayoutPanel.SetColumnSpan(this.warningLayoutPanel, 2);
            this.warningLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.warningLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.warningLayoutPanel.Controls.Add(this.warningPictureBox, 0, 0);
            this.warningLayoutPanel.Controls.Add(this.warningLabel, 1, 0);
            this.warningLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.warningLayoutPanel.Location = new global::System.Drawing.Point(8, 363);
            this.warningLayoutPanel.Margin = new global::System.Windows.Forms.Padding(8, 0, 3, 0);
            this.warningLayoutPanel.Name = global::App.PayloadLoader.ReadSegment60884Of46();
            this.warningLayoutPanel.RowCount = 1;
            this.warningLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.warningLayoutPanel.Size = new global::System.Drawing.Size(766, 31);
            this.warningLayoutPanel.TabIndex = 24;
            // 
            // warningPictureBox
            // 
            this.warningPictureBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.warningPictureBox.Image = global::App.Localization.Images.BitmapImage172;
            this.warningPictureBox.Location = new global::System.Drawing.Point(3, 3);
            this.warningPictureBox.Name = global::App.PayloadLoader.ReadSegment59916Of34();
            this.warningPictureBox.Size = new global::System.Drawing.Size(24, 25);
            this.warningPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.warningPictureBox.TabIndex = 0;
            this.warningPictureBox.TabStop = false;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.warningLabel.Location = new global::System.Drawing.Point(33, 0);
            this.warningLabel.Name = global::App.PayloadLoader.ReadSegment59312Of24();
            this.warningLabel.Size = new global::System.Drawing.Size(730, 31);
            this.warningLabel.TabIndex = 1;
            this.warningLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PidEditorControl
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutPanel);
            this.Name = global::App.PayloadLoader.ReadSegment10580Of42();
            this.Size = new global::System.Drawing.Size(777, 394);
            this.mainLayoutPanel.ResumeLayout(false);
            this.informationGroupBox.ResumeLayout(false);
            this.informationLayoutPanel.ResumeLayout(false);
            this.informationLayoutPanel.PerformLayout();
            this.unitsGroupBox.ResumeLayout(false);
            this.unitsLayoutPanel.ResumeLayout(false);
            this.unitsLayoutPanel.PerformLayout();
            this.obdInformationGroupBox.ResumeLayout(false);
            this.obdInformationLayoutPanel.ResumeLayout(false);
            this.obdInformationLayoutPanel.PerformLayout();
            this.equationHelperLayoutPanel.ResumeLayout(false);
            this.equationHelperLayoutPanel.PerformLayout();
            this.testLayoutPanel.ResumeLayout(false);
            this.testLayoutPanel.PerformLayout();
            this.warningLayoutPanel.ResumeLayout(false);
            this.warningLayoutPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private void UpdateTestButtonState() {
            this.testButton.Enabled = this.appContext.Obd.GetConnection().IsLinkOpen();
        }
        #endregion
    }
}
