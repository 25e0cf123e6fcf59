namespace PidSelection {
    using System;
    using System.Windows.Forms;
    using WelmeBex.Resources.General;
    
    
    public partial class DataMapEditorControl : System.Windows.Forms.UserControl, WelmeBex.IHasDisplayOptions, WelmeBex.IEnablesButton, WelmeBex.Resources.IApplyResources {
        private global::Dashboard.IAppContext appContext;
        private GaugePage config;
        private __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter errorHighlighter;
        private Charting.AxisKind[] axisKinds;
        private System.EventHandler<global::Dialogs.FlagEventArgs> ccw;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel rowsLayout;
        private System.Windows.Forms.Label rowItemLabel;
        private System.Windows.Forms.TextBox rowItemTextBox;
        private System.Windows.Forms.Button rowItemButton;
        private System.Windows.Forms.TableLayoutPanel rowRangeLayout;
        private System.Windows.Forms.Label rowMinLabel;
        private System.Windows.Forms.TextBox rowMinTextBox;
        private System.Windows.Forms.Label rowMaxLabel;
        private System.Windows.Forms.TextBox rowMaxTextBox;
        private System.Windows.Forms.TextBox rowCountTextBox;
        private System.Windows.Forms.Label rowCountLabel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage columnsTabPage;
        private System.Windows.Forms.TabPage rowsTabPage;
        private System.Windows.Forms.TableLayoutPanel rowItemLayout;
        private System.Windows.Forms.TableLayoutPanel rowCountLayout;
        private System.Windows.Forms.Label rowPrecisionLabel;
        private System.Windows.Forms.TableLayoutPanel rowPrecisionLayout;
        private System.Windows.Forms.ComboBox rowPrecisionComboBox;
        private System.Windows.Forms.TableLayoutPanel columnsLayout;
        private System.Windows.Forms.Label columnCountLabel;
        private System.Windows.Forms.Label columnMinLabel;
        private System.Windows.Forms.Label columnItemLabel;
        private System.Windows.Forms.TableLayoutPanel columnRangeLayout;
        private System.Windows.Forms.TextBox columnMinTextBox;
        private System.Windows.Forms.Label columnMaxLabel;
        private System.Windows.Forms.TextBox columnMaxTextBox;
        private System.Windows.Forms.TableLayoutPanel columnItemLayout;
        private System.Windows.Forms.TextBox columnItemTextBox;
        private System.Windows.Forms.Button columnItemButton;
        private System.Windows.Forms.TableLayoutPanel columnCountLayout;
        private System.Windows.Forms.TextBox columnCountTextBox;
        private System.Windows.Forms.Label columnPrecisionLabel;
        private System.Windows.Forms.TableLayoutPanel columnPrecisionLayout;
        private System.Windows.Forms.ComboBox columnPrecisionComboBox;
        private System.Windows.Forms.TabPage cellsTabPage;
        private System.Windows.Forms.TableLayoutPanel cellsLayout;
        private System.Windows.Forms.Label cellItemLabel;
        private System.Windows.Forms.TableLayoutPanel cellItemLayout;
        private System.Windows.Forms.TextBox cellItemTextBox;
        private System.Windows.Forms.Button cellItemButton;
        private System.Windows.Forms.Label cellPrecisionLabel;
        private System.Windows.Forms.TableLayoutPanel cellPrecisionLayout;
        private System.Windows.Forms.ComboBox cellPrecisionComboBox;
        private System.Windows.Forms.Label displayLabel;
        private System.Windows.Forms.TableLayoutPanel displayLayout;
        private System.Windows.Forms.ComboBox displayComboBox;
        private System.Windows.Forms.TableLayoutPanel bandsLayout;
        private System.Windows.Forms.Label minimumLabel;
        private System.Windows.Forms.TextBox minimumTextBox;
        private System.Windows.Forms.Label minimumColorLabel;
        private System.Windows.Forms.Label midLowColorLabel;
        private System.Windows.Forms.Label maximumColorLabel;
        private System.Windows.Forms.Label midLowLabel;
        private System.Windows.Forms.Label maximumLabel;
        private System.Windows.Forms.TextBox midLowTextBox;
        private System.Windows.Forms.TextBox maximumTextBox;
        private System.Windows.Forms.Label midHighColorLabel;
        private System.Windows.Forms.Label midHighLabel;
        private System.Windows.Forms.TextBox midHighTextBox;
        private System.Windows.Forms.TableLayoutPanel mainLayout;
        private System.Windows.Forms.TableLayoutPanel nameLayout;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button invertColorsButton;
        private WelmeBex.Controls.ColorPickerComboBox minimumColorPicker;
        private WelmeBex.Controls.ColorPickerComboBox midLowColorPicker;
        private WelmeBex.Controls.ColorPickerComboBox midHighColorPicker;
        private WelmeBex.Controls.ColorPickerComboBox maximumColorPicker;
        
        public DataMapEditorControl() {
            this.errorHighlighter = new __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter();
            this.InitializeComponent();
            this.ApplyResourceStrings();
            this.displayComboBox.BeginUpdate();
            try {
                this.displayComboBox.Items.Clear();
                this.axisKinds = ((Charting.AxisKind[])(System.Enum.GetValues(typeof(Charting.AxisKind))));
                foreach (Charting.AxisKind kind in this.axisKinds) {
                    int index = this.displayComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(kind));
                    if ((kind == default(Charting.AxisKind))) {
                        this.displayComboBox.SelectedIndex = index;
                    }
                }
            }
            finally {
                this.displayComboBox.EndUpdate();
            }
        }
        
        private HostEvents.DataMapping RowItem {
            get {
                return this.config.TopLabel;
            }
            set {
                this.config.TopLabel = value;
                this.rowItemTextBox.Text = this.config.TopLabel.ToString();
            }
        }
        
        private HostEvents.DataMapping ColumnItem {
            get {
                return this.config.MiddleLabel;
            }
            set {
                this.config.MiddleLabel = value;
                this.columnItemTextBox.Text = this.config.MiddleLabel.ToString();
            }
        }
        
        private HostEvents.DataMapping CellItem {
            get {
                return this.config.BottomLabel;
            }
            set {
                this.config.BottomLabel = value;
                this.cellItemTextBox.Text = this.config.BottomLabel.ToString();
            }
        }
        
        public void Load(global::Dashboard.IAppContext context, GaugePage page) {
            this.appContext = context;
            this.config = page;
            this.nameTextBox.Text = this.config.Name;
            this.RowItem = this.config.TopLabel;
            this.rowMinTextBox.Text = System.Math.Round(this.config.PrimaryRange.Min, this.config.FirstIndex).ToString();
            this.rowMaxTextBox.Text = System.Math.Round(this.config.PrimaryRange.Max, this.config.FirstIndex).ToString();
            this.rowCountTextBox.Text = this.config.PrimaryRange.NumberOfPoints.ToString();
            this.SelectOrAddValue(this.rowPrecisionComboBox, this.config.FirstIndex);
            this.ColumnItem = this.config.MiddleLabel;
            this.columnMinTextBox.Text = System.Math.Round(this.config.SecondaryRange.Min, this.config.SecondIndex).ToString();
            this.columnMaxTextBox.Text = System.Math.Round(this.config.SecondaryRange.Max, this.config.SecondIndex).ToString();
            this.columnCountTextBox.Text = this.config.SecondaryRange.NumberOfPoints.ToString();
            this.SelectOrAddValue(this.columnPrecisionComboBox, this.config.SecondIndex);
            this.CellItem = this.config.BottomLabel;
            this.SelectOrAddValue(this.cellPrecisionComboBox, this.config.DigitCount);
            this.displayComboBox.SelectedIndex = System.Array.IndexOf<Charting.AxisKind>(this.axisKinds, this.config.Style);
            this.minimumTextBox.Text = this.config.Bands.Stops[0].ToString();
            this.midLowTextBox.Text = this.config.Bands.Stops[1].ToString();
            this.midHighTextBox.Text = this.config.Bands.Stops[2].ToString();
            this.maximumTextBox.Text = this.config.Bands.Stops[3].ToString();
            this.minimumColorPicker.Color = this.config.Bands.Colors[0];
            this.midLowColorPicker.Color = this.config.Bands.Colors[1];
            this.midHighColorPicker.Color = this.config.Bands.Colors[2];
            this.maximumColorPicker.Color = this.config.Bands.Colors[3];
        }
        
        public void ApplyResourceStrings() {
            this.rowCountLabel.Text = Strings.NumRowsText;
            this.rowMinLabel.Text = Strings.MinText;
            this.rowItemLabel.Text = Strings.ItemText;
            this.rowMaxLabel.Text = Strings.MaxText;
            this.rowPrecisionLabel.Text = Strings.PrecisionText;
            this.columnCountLabel.Text = Strings.NumColsText;
            this.columnMinLabel.Text = Strings.MinText;
            this.columnItemLabel.Text = Strings.ItemText;
            this.columnMaxLabel.Text = Strings.MaxText;
            this.columnPrecisionLabel.Text = Strings.PrecisionText;
            this.columnsTabPage.Text = Strings.ColumnsText;
            this.rowsTabPage.Text = Strings.RowsText;
            this.cellItemLabel.Text = Strings.ItemText;
            this.cellPrecisionLabel.Text = Strings.PrecisionText;
            this.displayLabel.Text = Strings.DisplayText;
            this.minimumLabel.Text = Strings.MinimumText;
            this.minimumColorLabel.Text = Strings.ColorText;
            this.midLowColorLabel.Text = Strings.ColorText;
            this.maximumColorLabel.Text = Strings.ColorText;
            this.midLowLabel.Text = Strings.MidLowText;
            this.maximumLabel.Text = Strings.MaximumText;
            this.midHighColorLabel.Text = Strings.ColorText;
            this.midHighLabel.Text = Strings.MidHighText;
            this.invertColorsButton.Text = Strings.InvertColorsText;
            this.cellsTabPage.Text = Strings.CellsText;
            this.nameLabel.Text = Strings.NameText;
        }
        
        public GaugePage CollectConfig() {
            this.config.Name = this.nameTextBox.Text;
            this.config.FirstIndex = int.Parse(this.rowPrecisionComboBox.SelectedItem.ToString());
            this.config.SecondIndex = int.Parse(this.columnPrecisionComboBox.SelectedItem.ToString());
            this.config.DigitCount = int.Parse(this.cellPrecisionComboBox.SelectedItem.ToString());
            this.config.Style = this.axisKinds[this.displayComboBox.SelectedIndex];
            this.config.Bands.SetColor(0, this.minimumColorPicker.Color);
            this.config.Bands.SetColor(1, this.midLowColorPicker.Color);
            this.config.Bands.SetColor(2, this.midHighColorPicker.Color);
            this.config.Bands.SetColor(3, this.maximumColorPicker.Color);
            return this.config;
        }
        
        private void SelectOrAddValue(System.Windows.Forms.ComboBox comboBox, int value) {
            int added;
            for (int i = 0; (i < comboBox.Items.Count); i++) {
                if ((value.ToString() == comboBox.Items[i].ToString())) {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
            added = comboBox.Items.Add(value.ToString());
            comboBox.SelectedIndex = added;
        }
        
        private void ShowError(System.Exception ex) {
            this.appContext.ErrorBanner.DisplayError(ex);
        }
        
        private void UpdateRangeText(HostEvents.DataMapping item, System.Windows.Forms.TextBox minTextBox, System.Windows.Forms.TextBox maxTextBox) {
            if (((item is global::Dashboard.PidListItem) 
                        || (item is global::Dashboard.PidSpecItem))) {
                minTextBox.Text = global::App.PayloadLoader.eal();
                maxTextBox.Text = global::App.PayloadLoader.gfb();
            }
            else if ((item is HostEvents.BoundValueSource)) {
                HostEvents.BoundValueSource source = ((HostEvents.BoundValueSource)(item));
                Core.AxisRange range = this.appContext.Obd.GetPidService().GetRange(source.GetPid()).GetRange(this.appContext.Obd.GetUnits().GetUnitDocument());
                minTextBox.Text = this.RoundForDisplay(range.Min).ToString();
                maxTextBox.Text = this.RoundForDisplay(range.Max).ToString();
            }
            minTextBox.Refresh();
            maxTextBox.Refresh();
        }
        
        private double RoundForDisplay(double value) {
            if ((System.Math.Abs(value) > 10)) {
                return System.Math.Round(value);
            }
            if ((System.Math.Abs(value) > 1)) {
                return System.Math.Round(value, 2);
            }
            return System.Math.Round(value, 4);
        }
        
        private void InvertColors() {
            System.Drawing.Color minimumColor = this.minimumColorPicker.Color;
            System.Drawing.Color midLowColor = this.midLowColorPicker.Color;
            System.Drawing.Color midHighColor = this.midHighColorPicker.Color;
            System.Drawing.Color maximumColor = this.maximumColorPicker.Color;
            this.minimumColorPicker.Color = maximumColor;
            this.midLowColorPicker.Color = midHighColor;
            this.midHighColorPicker.Color = midLowColor;
            this.maximumColorPicker.Color = minimumColor;
        }
        
        private void MarkInvalid(System.Windows.Forms.Control control) {
            try {
                bool wasEnabled = this.ButtonEnabled;
                this.errorHighlighter.__n4bf5122f344554c53bde2ebb(control, null);
                if ((wasEnabled != this.ButtonEnabled)) {
                    this.OnButtonStateChanged(new global::Dialogs.FlagEventArgs(this.ButtonEnabled));
                }
            }
            catch (System.Exception ex) {
                this.ShowError(ex);
            }
        }
        
        private void MarkValid(System.Windows.Forms.Control control) {
            bool wasEnabled = this.ButtonEnabled;
            this.errorHighlighter.__ndbc1b4c900ffe48d575b5da5(control);
            if ((wasEnabled != this.ButtonEnabled)) {
                this.OnButtonStateChanged(new global::Dialogs.FlagEventArgs(this.ButtonEnabled));
            }
        }
        
        private void RowItemButton_Click(object sender, System.EventArgs e) {
            try {
                PidSelectorDialog selector = new PidSelectorDialog();
                selector.LoadSession(this.appContext);
                selector.MultiSelect = false;
                using (Forms2.DialogHost host = new Forms2.DialogHost()) {
                    host.SetContent(selector);
                    if ((host.ShowDialog(this) == DialogResult.OK)) {
                        HostEvents.DataMapping[] selected = selector.GetSelectedPids();
                        if (((selected != null) 
                                    && (selected.Length != 0))) {
                            this.RowItem = selected[0];
                            this.UpdateRangeText(this.RowItem, this.rowMinTextBox, this.rowMaxTextBox);
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                this.ShowError(ex);
            }
        }
        
        private void ColumnItemButton_Click(object sender, System.EventArgs e) {
            try {
                PidSelectorDialog selector = new PidSelectorDialog();
                selector.LoadSession(this.appContext);
                selector.MultiSelect = false;
                using (Forms2.DialogHost host = new Forms2.DialogHost()) {
                    host.SetContent(selector);
                    if ((host.ShowDialog(this) == DialogResult.OK)) {
                        HostEvents.DataMapping[] selected = selector.GetSelectedPids();
                        if (((selected != null) 
                                    && (selected.Length != 0))) {
                            this.ColumnItem = selected[0];
                            this.UpdateRangeText(this.ColumnItem, this.columnMinTextBox, this.columnMaxTextBox);
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                this.ShowError(ex);
            }
        }
        
        private void CellItemButton_Click(object sender, System.EventArgs e) {
            try {
                PidSelectorDialog selector = new PidSelectorDialog();
                selector.LoadSession(this.appContext);
                selector.MultiSelect = false;
                using (Forms2.DialogHost host = new Forms2.DialogHost()) {
                    host.SetContent(selector);
                    if ((host.ShowDialog(this) == DialogResult.OK)) {
                        HostEvents.DataMapping[] selected = selector.GetSelectedPids();
                        if (((selected != null) 
                                    && (selected.Length != 0))) {
                            this.CellItem = selected[0];
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                this.ShowError(ex);
            }
        }
        
        private void ColumnMinTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.columnMinTextBox.Text, out value)) {
                    this.config.SecondaryRange.Min = value;
                    this.MarkValid(this.columnMinTextBox);
                }
                else {
                    this.MarkInvalid(this.columnMinTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.columnMinTextBox);
            }
        }
        
        private void ColumnMaxTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.columnMaxTextBox.Text, out value)) {
                    this.config.SecondaryRange.Max = value;
                    this.MarkValid(this.columnMaxTextBox);
                }
                else {
                    this.MarkInvalid(this.columnMaxTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.columnMaxTextBox);
            }
        }
        
        private void ColumnCountTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                int value;
                if ((int.TryParse(this.columnCountTextBox.Text, out value) 
                            && (value > 0))) {
                    this.config.SecondaryRange.NumberOfPoints = value;
                    this.MarkValid(this.columnCountTextBox);
                }
                else {
                    this.MarkInvalid(this.columnCountTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.columnCountTextBox);
            }
        }
        
        private void RowMinTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.rowMinTextBox.Text, out value)) {
                    this.config.PrimaryRange.Min = value;
                    this.MarkValid(this.rowMinTextBox);
                }
                else {
                    this.MarkInvalid(this.rowMinTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.rowMinTextBox);
            }
        }
        
        private void RowMaxTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.rowMaxTextBox.Text, out value)) {
                    this.config.PrimaryRange.Max = value;
                    this.MarkValid(this.rowMaxTextBox);
                }
                else {
                    this.MarkInvalid(this.rowMaxTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.rowMaxTextBox);
            }
        }
        
        private void RowCountTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                int value;
                if ((int.TryParse(this.rowCountTextBox.Text, out value) 
                            && (value > 0))) {
                    this.config.PrimaryRange.NumberOfPoints = value;
                    this.MarkValid(this.rowCountTextBox);
                }
                else {
                    this.MarkInvalid(this.rowCountTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.rowCountTextBox);
            }
        }
        
        private void MinimumTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.minimumTextBox.Text, out value)) {
                    this.config.Bands.SetStop(0, value);
                    this.MarkValid(this.minimumTextBox);
                }
                else {
                    this.MarkInvalid(this.minimumTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.minimumTextBox);
            }
        }
        
        private void MidLowTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.midLowTextBox.Text, out value)) {
                    this.config.Bands.SetStop(1, value);
                    this.MarkValid(this.midLowTextBox);
                }
                else {
                    this.MarkInvalid(this.midLowTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.midLowTextBox);
            }
        }
        
        private void MidHighTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.midHighTextBox.Text, out value)) {
                    this.config.Bands.SetStop(2, value);
                    this.MarkValid(this.midHighTextBox);
                }
                else {
                    this.MarkInvalid(this.midHighTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.midHighTextBox);
            }
        }
        
        private void MaximumTextBox_TextChanged(object sender, System.EventArgs e) {
            try {
                double value;
                if (double.TryParse(this.maximumTextBox.Text, out value)) {
                    this.config.Bands.SetStop(3, value);
                    this.MarkValid(this.maximumTextBox);
                }
                else {
                    this.MarkInvalid(this.maximumTextBox);
                }
            }
            catch (System.Exception ) {
                this.MarkInvalid(this.maximumTextBox);
            }
        }
        
        private void InvertColorsButton_Click(object sender, System.EventArgs e) {
            try {
                this.InvertColors();
            }
            catch (System.Exception ex) {
                this.ShowError(ex);
            }
        }
        
        public System.Drawing.Icon Icon {
            get {
                return null;
            }
        }
        
        public string TitleText {
            get {
                return Strings.DataMapConfigurationCaption;
            }
        }
        
        public bool ButtonEnabled {
            get {
                return !this.errorHighlighter.__ndc0e9c3658a1a3ed1ec94274();
            }
        }
        
        public event System.EventHandler<global::Dialogs.FlagEventArgs> SetButtonState {
            add {
                System.EventHandler<global::Dialogs.FlagEventArgs> current = this.ccw;
                System.EventHandler<global::Dialogs.FlagEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<global::Dialogs.FlagEventArgs> combined = ((System.EventHandler<global::Dialogs.FlagEventArgs>)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ccw, combined, previous);
                }
                while ((current != previous));
            }
            remove {
                System.EventHandler<global::Dialogs.FlagEventArgs> current = this.ccw;
                System.EventHandler<global::Dialogs.FlagEventArgs> previous;
                do {
                    previous = current;
                    System.EventHandler<global::Dialogs.FlagEventArgs> remaining = ((System.EventHandler<global::Dialogs.FlagEventArgs>)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ccw, remaining, previous);
                }
                while ((current != previous));
            }
        }
        
        private void OnButtonStateChanged(global::Dialogs.FlagEventArgs args) {
            System.EventHandler<global::Dialogs.FlagEventArgs> handler = this.ccw;
            if ((handler != null)) {
                handler(this, args);
            }
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing 
                        && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.rowsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rowCountLabel = new System.Windows.Forms.Label();
            this.rowMinLabel = new System.Windows.Forms.Label();
            this.rowItemLabel = new System.Windows.Forms.Label();
            this.rowRangeLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rowMinTextBox = new System.Windows.Forms.TextBox();
            this.rowMaxLabel = new System.Windows.Forms.Label();
            this.rowMaxTextBox = new System.Windows.Forms.TextBox();
            this.rowItemLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rowItemTextBox = new System.Windows.Forms.TextBox();
            this.rowItemButton = new System.Windows.Forms.Button();
            this.rowCountLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rowCountTextBox = new System.Windows.Forms.TextBox();
            this.rowPrecisionLabel = new System.Windows.Forms.Label();
            this.rowPrecisionLayout = new System.Windows.Forms.TableLayoutPanel();
            this.rowPrecisionComboBox = new System.Windows.Forms.ComboBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.columnsTabPage = new System.Windows.Forms.TabPage();
            this.columnsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.columnCountLabel = new System.Windows.Forms.Label();
            this.columnMinLabel = new System.Windows.Forms.Label();
            this.columnItemLabel = new System.Windows.Forms.Label();
            this.columnRangeLayout = new System.Windows.Forms.TableLayoutPanel();
            this.columnMinTextBox = new System.Windows.Forms.TextBox();
            this.columnMaxLabel = new System.Windows.Forms.Label();
            this.columnMaxTextBox = new System.Windows.Forms.TextBox();
            this.columnItemLayout = new System.Windows.Forms.TableLayoutPanel();
            this.columnItemTextBox = new System.Windows.Forms.TextBox();
            this.columnItemButton = new System.Windows.Forms.Button();
            this.columnCountLayout = new System.Windows.Forms.TableLayoutPanel();
            this.columnCountTextBox = new System.Windows.Forms.TextBox();
            this.columnPrecisionLabel = new System.Windows.Forms.Label();
            this.columnPrecisionLayout = new System.Windows.Forms.TableLayoutPanel();
            this.columnPrecisionComboBox = new System.Windows.Forms.ComboBox();
            this.rowsTabPage = new System.Windows.Forms.TabPage();
            this.cellsTabPage = new System.Windows.Forms.TabPage();
            this.cellsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.cellItemLabel = new System.Windows.Forms.Label();
            this.cellItemLayout = new System.Windows.Forms.TableLayoutPanel();
            this.cellItemTextBox = new System.Windows.Forms.TextBox();
            this.cellItemButton = new System.Windows.Forms.Button();
            this.cellPrecisionLabel = new System.Windows.Forms.Label();
            this.cellPrecisionLayout = new System.Windows.Forms.TableLayoutPanel();
            this.cellPrecisionComboBox = new System.Windows.Forms.ComboBox();
            this.displayLabel = new System.Windows.Forms.Label();
            this.displayLayout = new System.Windows.Forms.TableLayoutPanel();
            this.displayComboBox = new System.Windows.Forms.ComboBox();
            this.bandsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.minimumLabel = new System.Windows.Forms.Label();
            this.minimumTextBox = new System.Windows.Forms.TextBox();
            this.minimumColorLabel = new System.Windows.Forms.Label();
            this.midLowColorLabel = new System.Windows.Forms.Label();
            this.maximumColorLabel = new System.Windows.Forms.Label();
            this.midLowLabel = new System.Windows.Forms.Label();
            this.maximumLabel = new System.Windows.Forms.Label();
            this.midLowTextBox = new System.Windows.Forms.TextBox();
            this.maximumTextBox = new System.Windows.Forms.TextBox();
            this.midHighColorLabel = new System.Windows.Forms.Label();
            this.midHighLabel = new System.Windows.Forms.Label();
            this.midHighTextBox = new System.Windows.Forms.TextBox();
            this.invertColorsButton = new System.Windows.Forms.Button();
            this.minimumColorPicker = new WelmeBex.Controls.ColorPickerComboBox();
            this.midLowColorPicker = new WelmeBex.Controls.ColorPickerComboBox();
            this.midHighColorPicker = new WelmeBex.Controls.ColorPickerComboBox();
            this.maximumColorPicker = new WelmeBex.Controls.ColorPickerComboBox();
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.nameLayout = new System.Windows.Forms.TableLayoutPanel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.rowsLayout.SuspendLayout();
            this.rowRangeLayout.SuspendLayout();
            this.rowItemLayout.SuspendLayout();
            this.rowCountLayout.SuspendLayout();
            this.rowPrecisionLayout.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.columnsTabPage.SuspendLayout();
            this.columnsLayout.SuspendLayout();
            this.columnRangeLayout.SuspendLayout();
            this.columnItemLayout.SuspendLayout();
            this.columnCountLayout.SuspendLayout();
            this.columnPrecisionLayout.SuspendLayout();
            this.rowsTabPage.SuspendLayout();
            this.cellsTabPage.SuspendLayout();
            this.cellsLayout.SuspendLayout();
            this.cellItemLayout.SuspendLayout();
            this.cellPrecisionLayout.SuspendLayout();
            this.displayLayout.SuspendLayout();
            this.bandsLayout.SuspendLayout();
            this.mainLayout.SuspendLayout();
            this.nameLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // rowsLayout
            // 
            this.rowsLayout.ColumnCount = 2;
            this.rowsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rowsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rowsLayout.Controls.Add(this.rowCountLabel, 0, 4);
            this.rowsLayout.Controls.Add(this.rowMinLabel, 0, 2);
            this.rowsLayout.Controls.Add(this.rowItemLabel, 0, 0);
            this.rowsLayout.Controls.Add(this.rowRangeLayout, 1, 2);
            this.rowsLayout.Controls.Add(this.rowItemLayout, 1, 0);
            this.rowsLayout.Controls.Add(this.rowCountLayout, 1, 4);
            this.rowsLayout.Controls.Add(this.rowPrecisionLabel, 0, 6);
            this.rowsLayout.Controls.Add(this.rowPrecisionLayout, 1, 6);
            this.rowsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowsLayout.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowsLayout.Location = new System.Drawing.Point(3, 3);
            this.rowsLayout.Name = global::App.PayloadLoader.ger();
            this.rowsLayout.RowCount = 8;
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.rowsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rowsLayout.Size = new System.Drawing.Size(485, 260);
            this.rowsLayout.TabIndex = 0;
            // 
            // rowCountLabel
            // 
            this.rowCountLabel.AutoSize = true;
            this.rowCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCountLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowCountLabel.Location = new System.Drawing.Point(3, 76);
            this.rowCountLabel.Name = global::App.PayloadLoader.ges();
            this.rowCountLabel.Size = new System.Drawing.Size(50, 33);
            this.rowCountLabel.TabIndex = 5;
            this.rowCountLabel.Text = global::App.PayloadLoader.geu();
            this.rowCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rowMinLabel
            // 
            this.rowMinLabel.AutoSize = true;
            this.rowMinLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMinLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowMinLabel.Location = new System.Drawing.Point(3, 38);
            this.rowMinLabel.Name = global::App.PayloadLoader.gev();
            this.rowMinLabel.Size = new System.Drawing.Size(50, 33);
            this.rowMinLabel.TabIndex = 0;
            this.rowMinLabel.Text = global::App.PayloadLoader.dgg();
            this.rowMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rowItemLabel
            // 
            this.rowItemLabel.AutoSize = true;
            this.rowItemLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowItemLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowItemLabel.Location = new System.Drawing.Point(3, 0);
            this.rowItemLabel.Name = global::App.PayloadLoader.gew();
            this.rowItemLabel.Size = new System.Drawing.Size(50, 33);
            this.rowItemLabel.TabIndex = 0;
            this.rowItemLabel.Text = global::App.PayloadLoader.dud();
            this.rowItemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rowRangeLayout
            // 
            this.rowRangeLayout.ColumnCount = 3;
            this.rowRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rowRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rowRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rowRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.rowRangeLayout.Controls.Add(this.rowMinTextBox, 0, 0);
            this.rowRangeLayout.Controls.Add(this.rowMaxLabel, 1, 0);
            this.rowRangeLayout.Controls.Add(this.rowMaxTextBox, 2, 0);
            this.rowRangeLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowRangeLayout.Location = new System.Drawing.Point(59, 41);
            this.rowRangeLayout.Name = global::App.PayloadLoader.gex();
            this.rowRangeLayout.RowCount = 1;
            this.rowRangeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rowRangeLayout.Size = new System.Drawing.Size(423, 27);
            this.rowRangeLayout.TabIndex = 3;
            // 
            // rowMinTextBox
            // 
            this.rowMinTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMinTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowMinTextBox.Location = new System.Drawing.Point(3, 3);
            this.rowMinTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.rowMinTextBox.Name = global::App.PayloadLoader.gey();
            this.rowMinTextBox.Size = new System.Drawing.Size(152, 20);
            this.rowMinTextBox.TabIndex = 1;
            this.rowMinTextBox.Text = global::App.PayloadLoader.eal();
            this.rowMinTextBox.TextChanged += new System.EventHandler(this.RowMinTextBox_TextChanged);
            // 
            // rowMaxLabel
            // 
            this.rowMaxLabel.AutoSize = true;
            this.rowMaxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMaxLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowMaxLabel.Location = new System.Drawing.Point(198, 0);
            this.rowMaxLabel.Name = global::App.PayloadLoader.gez();
            this.rowMaxLabel.Size = new System.Drawing.Size(27, 27);
            this.rowMaxLabel.TabIndex = 2;
            this.rowMaxLabel.Text = global::App.PayloadLoader.dgh();
            this.rowMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rowMaxTextBox
            // 
            this.rowMaxTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowMaxTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowMaxTextBox.Location = new System.Drawing.Point(231, 3);
            this.rowMaxTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.rowMaxTextBox.Name = global::App.PayloadLoader.gfa();
            this.rowMaxTextBox.Size = new System.Drawing.Size(152, 20);
            this.rowMaxTextBox.TabIndex = 3;
            this.rowMaxTextBox.Text = global::App.PayloadLoader.gfb();
            this.rowMaxTextBox.TextChanged += new System.EventHandler(this.RowMaxTextBox_TextChanged);
            // 
            // rowItemLayout
            // 
            this.rowItemLayout.ColumnCount = 2;
            this.rowItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rowItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.rowItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.rowItemLayout.Controls.Add(this.rowItemTextBox, 0, 0);
            this.rowItemLayout.Controls.Add(this.rowItemButton, 1, 0);
            this.rowItemLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowItemLayout.Location = new System.Drawing.Point(59, 3);
            this.rowItemLayout.Name = global::App.PayloadLoader.gfc();
            this.rowItemLayout.RowCount = 1;
            this.rowItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rowItemLayout.Size = new System.Drawing.Size(423, 27);
            this.rowItemLayout.TabIndex = 4;
            // 
            // rowItemTextBox
            // 
            this.rowItemTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.rowItemTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowItemTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowItemTextBox.Location = new System.Drawing.Point(3, 3);
            this.rowItemTextBox.Name = global::App.PayloadLoader.gfd();
            this.rowItemTextBox.ReadOnly = true;
            this.rowItemTextBox.Size = new System.Drawing.Size(377, 20);
            this.rowItemTextBox.TabIndex = 1;
            // 
            // rowItemButton
            // 
            this.rowItemButton.Image = global::App.Localization.Images.BitmapImage070;
            this.rowItemButton.Location = new System.Drawing.Point(386, 3);
            this.rowItemButton.Name = global::App.PayloadLoader.gfe();
            this.rowItemButton.Size = new System.Drawing.Size(34, 21);
            this.rowItemButton.TabIndex = 2;
            this.rowItemButton.UseVisualStyleBackColor = true;
            this.rowItemButton.Click += new System.EventHandler(this.RowItemButton_Click);
            // 
            // rowCountLayout
            // 
            this.rowCountLayout.ColumnCount = 1;
            this.rowCountLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.rowCountLayout.Controls.Add(this.rowCountTextBox, 0, 0);
            this.rowCountLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.rowCountLayout.Location = new System.Drawing.Point(59, 79);
            this.rowCountLayout.Name = global::App.PayloadLoader.gff();
            this.rowCountLayout.RowCount = 1;
            this.rowCountLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.rowCountLayout.Size = new System.Drawing.Size(130, 27);
            this.rowCountLayout.TabIndex = 5;
            // 
            // rowCountTextBox
            // 
            this.rowCountTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCountTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowCountTextBox.Location = new System.Drawing.Point(3, 3);
            this.rowCountTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.rowCountTextBox.Name = global::App.PayloadLoader.gfg();
            this.rowCountTextBox.Size = new System.Drawing.Size(87, 20);
            this.rowCountTextBox.TabIndex = 4;
            this.rowCountTextBox.Text = global::App.PayloadLoader.gfh();
            this.rowCountTextBox.TextChanged += new System.EventHandler(this.RowCountTextBox_TextChanged);
            // 
            // rowPrecisionLabel
            // 
            this.rowPrecisionLabel.AutoSize = true;
            this.rowPrecisionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowPrecisionLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowPrecisionLabel.Location = new System.Drawing.Point(3, 114);
            this.rowPrecisionLabel.Name = global::App.PayloadLoader.gfi();
            this.rowPrecisionLabel.Size = new System.Drawing.Size(50, 33);
            this.rowPrecisionLabel.TabIndex = 6;
            this.rowPrecisionLabel.Text = global::App.PayloadLoader.gfj();
            this.rowPrecisionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rowPrecisionLayout
            // 
            this.rowPrecisionLayout.ColumnCount = 1;
            this.rowPrecisionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rowPrecisionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rowPrecisionLayout.Controls.Add(this.rowPrecisionComboBox, 0, 0);
            this.rowPrecisionLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.rowPrecisionLayout.Location = new System.Drawing.Point(59, 117);
            this.rowPrecisionLayout.Name = global::App.PayloadLoader.gfk();
            this.rowPrecisionLayout.RowCount = 1;
            this.rowPrecisionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rowPrecisionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rowPrecisionLayout.Size = new System.Drawing.Size(130, 27);
            this.rowPrecisionLayout.TabIndex = 7;
            // 
            // rowPrecisionComboBox
            // 
            this.rowPrecisionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowPrecisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rowPrecisionComboBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.rowPrecisionComboBox.FormattingEnabled = true;
            this.rowPrecisionComboBox.Items.AddRange(new object[] {
                        global::App.PayloadLoader.eal(),
                        global::App.PayloadLoader.dvr(),
                        global::App.PayloadLoader.elf(),
                        global::App.PayloadLoader.eld(),
                        global::App.PayloadLoader.elb()});
            this.rowPrecisionComboBox.Location = new System.Drawing.Point(3, 3);
            this.rowPrecisionComboBox.Name = global::App.PayloadLoader.gfl();
            this.rowPrecisionComboBox.Size = new System.Drawing.Size(124, 21);
            this.rowPrecisionComboBox.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.columnsTabPage);
            this.tabControl.Controls.Add(this.rowsTabPage);
            this.tabControl.Controls.Add(this.cellsTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(4, 35);
            this.tabControl.Name = global::App.PayloadLoader.dfa();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(499, 292);
            this.tabControl.TabIndex = 1;
            // 
            // columnsTabPage
            // 
            this.columnsTabPage.Controls.Add(this.columnsLayout);
            this.columnsTabPage.Location = new System.Drawing.Point(4, 22);
            this.columnsTabPage.Name = global::App.PayloadLoader.gfm();
            this.columnsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.columnsTabPage.Size = new System.Drawing.Size(491, 266);
            this.columnsTabPage.TabIndex = 0;
            this.columnsTabPage.Text = global::App.PayloadLoader.gfn();
            this.columnsTabPage.UseVisualStyleBackColor = true;
            // 
            // columnsLayout
            // 
            this.columnsLayout.ColumnCount = 2;
            this.columnsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.columnsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.columnsLayout.Controls.Add(this.columnCountLabel, 0, 4);
            this.columnsLayout.Controls.Add(this.columnMinLabel, 0, 2);
            this.columnsLayout.Controls.Add(this.columnItemLabel, 0, 0);
            this.columnsLayout.Controls.Add(this.columnRangeLayout, 1, 2);
            this.columnsLayout.Controls.Add(this.columnItemLayout, 1, 0);
            this.columnsLayout.Controls.Add(this.columnCountLayout, 1, 4);
            this.columnsLayout.Controls.Add(this.columnPrecisionLabel, 0, 6);
            this.columnsLayout.Controls.Add(this.columnPrecisionLayout, 1, 6);
            this.columnsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnsLayout.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnsLayout.Location = new System.Drawing.Point(3, 3);
            this.columnsLayout.Name = global::App.PayloadLoader.gfo();
            this.columnsLayout.RowCount = 8;
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.columnsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.columnsLayout.Size = new System.Drawing.Size(485, 260);
            this.columnsLayout.TabIndex = 1;
            // 
            // columnCountLabel
            // 
            this.columnCountLabel.AutoSize = true;
            this.columnCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnCountLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnCountLabel.Location = new System.Drawing.Point(3, 76);
            this.columnCountLabel.Name = global::App.PayloadLoader.gfp();
            this.columnCountLabel.Size = new System.Drawing.Size(50, 33);
            this.columnCountLabel.TabIndex = 5;
            this.columnCountLabel.Text = global::App.PayloadLoader.gfq();
            this.columnCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // columnMinLabel
            // 
            this.columnMinLabel.AutoSize = true;
            this.columnMinLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnMinLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnMinLabel.Location = new System.Drawing.Point(3, 38);
            this.columnMinLabel.Name = global::App.PayloadLoader.gfr();
            this.columnMinLabel.Size = new System.Drawing.Size(50, 33);
            this.columnMinLabel.TabIndex = 0;
            this.columnMinLabel.Text = global::App.PayloadLoader.dgg();
            this.columnMinLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // columnItemLabel
            // 
            this.columnItemLabel.AutoSize = true;
            this.columnItemLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnItemLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnItemLabel.Location = new System.Drawing.Point(3, 0);
            this.columnItemLabel.Name = global::App.PayloadLoader.gfs();
            this.columnItemLabel.Size = new System.Drawing.Size(50, 33);
            this.columnItemLabel.TabIndex = 0;
            this.columnItemLabel.Text = global::App.PayloadLoader.dud();
            this.columnItemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // columnRangeLayout
            // 
            this.columnRangeLayout.ColumnCount = 3;
            this.columnRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.columnRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.columnRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.columnRangeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.columnRangeLayout.Controls.Add(this.columnMinTextBox, 0, 0);
            this.columnRangeLayout.Controls.Add(this.columnMaxLabel, 1, 0);
            this.columnRangeLayout.Controls.Add(this.columnMaxTextBox, 2, 0);
            this.columnRangeLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnRangeLayout.Location = new System.Drawing.Point(59, 41);
            this.columnRangeLayout.Name = global::App.PayloadLoader.gft();
            this.columnRangeLayout.RowCount = 1;
            this.columnRangeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.columnRangeLayout.Size = new System.Drawing.Size(423, 27);
            this.columnRangeLayout.TabIndex = 3;
            // 
            // columnMinTextBox
            // 
            this.columnMinTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnMinTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnMinTextBox.Location = new System.Drawing.Point(3, 3);
            this.columnMinTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.columnMinTextBox.Name = global::App.PayloadLoader.gfu();
            this.columnMinTextBox.Size = new System.Drawing.Size(152, 20);
            this.columnMinTextBox.TabIndex = 1;
            this.columnMinTextBox.Text = global::App.PayloadLoader.eal();
            this.columnMinTextBox.TextChanged += new System.EventHandler(this.ColumnMinTextBox_TextChanged);
            // 
            // columnMaxLabel
            // 
            this.columnMaxLabel.AutoSize = true;
            this.columnMaxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnMaxLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnMaxLabel.Location = new System.Drawing.Point(198, 0);
            this.columnMaxLabel.Name = global::App.PayloadLoader.gfv();
            this.columnMaxLabel.Size = new System.Drawing.Size(27, 27);
            this.columnMaxLabel.TabIndex = 2;
            this.columnMaxLabel.Text = global::App.PayloadLoader.dgh();
            this.columnMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // columnMaxTextBox
            // 
            this.columnMaxTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnMaxTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnMaxTextBox.Location = new System.Drawing.Point(231, 3);
            this.columnMaxTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.columnMaxTextBox.Name = global::App.PayloadLoader.gfw();
            this.columnMaxTextBox.Size = new System.Drawing.Size(152, 20);
            this.columnMaxTextBox.TabIndex = 3;
            this.columnMaxTextBox.Text = global::App.PayloadLoader.gfb();
            this.columnMaxTextBox.TextChanged += new System.EventHandler(this.ColumnMaxTextBox_TextChanged);
            // 
            // columnItemLayout
            // 
            this.columnItemLayout.ColumnCount = 2;
            this.columnItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.columnItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.columnItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.columnItemLayout.Controls.Add(this.columnItemTextBox, 0, 0);
            this.columnItemLayout.Controls.Add(this.columnItemButton, 1, 0);
            this.columnItemLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnItemLayout.Location = new System.Drawing.Point(59, 3);
            this.columnItemLayout.Name = global::App.PayloadLoader.gfx();
            this.columnItemLayout.RowCount = 1;
            this.columnItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.columnItemLayout.Size = new System.Drawing.Size(423, 27);
            this.columnItemLayout.TabIndex = 4;
            // 
            // columnItemTextBox
            // 
            this.columnItemTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.columnItemTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnItemTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnItemTextBox.Location = new System.Drawing.Point(3, 3);
            this.columnItemTextBox.Name = global::App.PayloadLoader.gfy();
            this.columnItemTextBox.ReadOnly = true;
            this.columnItemTextBox.Size = new System.Drawing.Size(377, 20);
            this.columnItemTextBox.TabIndex = 1;
            // 
            // columnItemButton
            // 
            this.columnItemButton.Image = global::App.Localization.Images.BitmapImage070;
            this.columnItemButton.Location = new System.Drawing.Point(386, 3);
            this.columnItemButton.Name = global::App.PayloadLoader.gfz();
            this.columnItemButton.Size = new System.Drawing.Size(34, 21);
            this.columnItemButton.TabIndex = 2;
            this.columnItemButton.UseVisualStyleBackColor = true;
            this.columnItemButton.Click += new System.EventHandler(this.ColumnItemButton_Click);
            // 
            // columnCountLayout
            // 
            this.columnCountLayout.ColumnCount = 1;
            this.columnCountLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.columnCountLayout.Controls.Add(this.columnCountTextBox, 0, 0);
            this.columnCountLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.columnCountLayout.Location = new System.Drawing.Point(59, 79);
            this.columnCountLayout.Name = global::App.PayloadLoader.gga();
            this.columnCountLayout.RowCount = 1;
            this.columnCountLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.columnCountLayout.Size = new System.Drawing.Size(130, 27);
            this.columnCountLayout.TabIndex = 5;
            // 
            // columnCountTextBox
            // 
            this.columnCountTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnCountTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnCountTextBox.Location = new System.Drawing.Point(3, 3);
            this.columnCountTextBox.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.columnCountTextBox.Name = global::App.PayloadLoader.ggb();
            this.columnCountTextBox.Size = new System.Drawing.Size(87, 20);
            this.columnCountTextBox.TabIndex = 4;
            this.columnCountTextBox.Text = global::App.PayloadLoader.gfh();
            this.columnCountTextBox.TextChanged += new System.EventHandler(this.ColumnCountTextBox_TextChanged);
            // 
            // columnPrecisionLabel
            // 
            this.columnPrecisionLabel.AutoSize = true;
            this.columnPrecisionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnPrecisionLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnPrecisionLabel.Location = new System.Drawing.Point(3, 114);
            this.columnPrecisionLabel.Name = global::App.PayloadLoader.ggc();
            this.columnPrecisionLabel.Size = new System.Drawing.Size(50, 33);
            this.columnPrecisionLabel.TabIndex = 6;
            this.columnPrecisionLabel.Text = global::App.PayloadLoader.gfj();
            this.columnPrecisionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // columnPrecisionLayout
            // 
            this.columnPrecisionLayout.ColumnCount = 1;
            this.columnPrecisionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.columnPrecisionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.columnPrecisionLayout.Controls.Add(this.columnPrecisionComboBox, 0, 0);
            this.columnPrecisionLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.columnPrecisionLayout.Location = new System.Drawing.Point(59, 117);
            this.columnPrecisionLayout.Name = global::App.PayloadLoader.ggd();
            this.columnPrecisionLayout.RowCount = 1;
            this.columnPrecisionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.columnPrecisionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.columnPrecisionLayout.Size = new System.Drawing.Size(130, 27);
            this.columnPrecisionLayout.TabIndex = 7;
            // 
            // columnPrecisionComboBox
            // 
            this.columnPrecisionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnPrecisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.columnPrecisionComboBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.columnPrecisionComboBox.FormattingEnabled = true;
            this.columnPrecisionComboBox.Items.AddRange(new object[] {
                        global::App.PayloadLoader.eal(),
                        global::App.PayloadLoader.dvr(),
                        global::App.PayloadLoader.elf(),
                        global::App.PayloadLoader.eld(),
                        global::App.PayloadLoader.elb()});
            this.columnPrecisionComboBox.Location = new System.Drawing.Point(3, 3);
            this.columnPrecisionComboBox.Name = global::App.PayloadLoader.gge();
            this.columnPrecisionComboBox.Size = new System.Drawing.Size(124, 21);
            this.columnPrecisionComboBox.TabIndex = 0;
            // 
            // rowsTabPage
            // 
            this.rowsTabPage.Controls.Add(this.rowsLayout);
            this.rowsTabPage.Location = new System.Drawing.Point(4, 22);
            this.rowsTabPage.Name = global::App.PayloadLoader.ggf();
            this.rowsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.rowsTabPage.Size = new System.Drawing.Size(491, 266);
            this.rowsTabPage.TabIndex = 1;
            this.rowsTabPage.Text = global::App.PayloadLoader.ggg();
            this.rowsTabPage.UseVisualStyleBackColor = true;
            // 
            // cellsTabPage
            // 
            this.cellsTabPage.Controls.Add(this.cellsLayout);
            this.cellsTabPage.Location = new System.Drawing.Point(4, 22);
            this.cellsTabPage.Name = global::App.PayloadLoader.ggh();
            this.cellsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.cellsTabPage.Size = new System.Drawing.Size(491, 266);
            this.cellsTabPage.TabIndex = 2;
            this.cellsTabPage.Text = global::App.PayloadLoader.ggi();
            this.cellsTabPage.UseVisualStyleBackColor = true;
            // 
            // cellsLayout
            // 
            this.cellsLayout.ColumnCount = 2;
            this.cellsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.cellsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cellsLayout.Controls.Add(this.cellItemLabel, 0, 0);
            this.cellsLayout.Controls.Add(this.cellItemLayout, 1, 0);
            this.cellsLayout.Controls.Add(this.cellPrecisionLabel, 0, 2);
            this.cellsLayout.Controls.Add(this.cellPrecisionLayout, 1, 2);
            this.cellsLayout.Controls.Add(this.displayLabel, 0, 4);
            this.cellsLayout.Controls.Add(this.displayLayout, 1, 4);
            this.cellsLayout.Controls.Add(this.bandsLayout, 0, 6);
            this.cellsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellsLayout.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.cellsLayout.Location = new System.Drawing.Point(3, 3);
            this.cellsLayout.Name = global::App.PayloadLoader.ggj();
            this.cellsLayout.RowCount = 7;
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cellsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.cellsLayout.Size = new System.Drawing.Size(485, 260);
            this.cellsLayout.TabIndex = 2;
            // 
            // cellItemLabel
            // 
            this.cellItemLabel.AutoSize = true;
            this.cellItemLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellItemLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.cellItemLabel.Location = new System.Drawing.Point(3, 0);
            this.cellItemLabel.Name = global::App.PayloadLoader.ggk();
            this.cellItemLabel.Size = new System.Drawing.Size(50, 33);
            this.cellItemLabel.TabIndex = 0;
            this.cellItemLabel.Text = global::App.PayloadLoader.dud();
            this.cellItemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cellItemLayout
            // 
            this.cellItemLayout.ColumnCount = 2;
            this.cellItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cellItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.cellItemLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.cellItemLayout.Controls.Add(this.cellItemTextBox, 0, 0);
            this.cellItemLayout.Controls.Add(this.cellItemButton, 1, 0);
            this.cellItemLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellItemLayout.Location = new System.Drawing.Point(59, 3);
            this.cellItemLayout.Name = global::App.PayloadLoader.dqp();
            this.cellItemLayout.RowCount = 1;
            this.cellItemLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cellItemLayout.Size = new System.Drawing.Size(423, 27);
            this.cellItemLayout.TabIndex = 4;
            // 
            // cellItemTextBox
            // 
            this.cellItemTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.cellItemTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellItemTextBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.cellItemTextBox.Location = new System.Drawing.Point(3, 3);
            this.cellItemTextBox.Name = global::App.PayloadLoader.ggl();
            this.cellItemTextBox.ReadOnly = true;
            this.cellItemTextBox.Size = new System.Drawing.Size(377, 20);
            this.cellItemTextBox.TabIndex = 1;
            // 
            // cellItemButton
            // 
            this.cellItemButton.Image = global::App.Localization.Images.BitmapImage070;
            this.cellItemButton.Location = new System.Drawing.Point(386, 3);
            this.cellItemButton.Name = global::App.PayloadLoader.ggm();
            this.cellItemButton.Size = new System.Drawing.Size(34, 21);
            this.cellItemButton.TabIndex = 2;
            this.cellItemButton.UseVisualStyleBackColor = true;
            this.cellItemButton.Click += new System.EventHandler(this.CellItemButton_Click);
            // 
            // cellPrecisionLabel
            // 
            this.cellPrecisionLabel.AutoSize = true;
            this.cellPrecisionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPrecisionLabel.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.cellPrecisionLabel.Location = new System.Drawing.Point(3, 38);
            this.cellPrecisionLabel.Name = global::App.PayloadLoader.ggn();
            this.cellPrecisionLabel.Size = new System.Drawing.Size(50, 33);
            this.cellPrecisionLabel.TabIndex = 6;
            this.cellPrecisionLabel.Text = global::App.PayloadLoader.gfj();
            this.cellPrecisionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cellPrecisionLayout
            // 
            this.cellPrecisionLayout.ColumnCount = 1;
            this.cellPrecisionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cellPrecisionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cellPrecisionLayout.Controls.Add(this.cellPrecisionComboBox, 0, 0);
            this.cellPrecisionLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.cellPrecisionLayout.Location = new System.Drawing.Point(59, 41);
            this.cellPrecisionLayout.Name = global::App.PayloadLoader.dpz();
            this.cellPrecisionLayout.RowCount = 1;
            this.cellPrecisionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cellPrecisionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cellPrecisionLayout.Size = new System.Drawing.Size(130, 27);
            this.cellPrecisionLayout.TabIndex = 7;
            // 
            // cellPrecisionComboBox
            // 
            this.cellPrecisionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cellPrecisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cellPrecisionComboBox.Font = new System.Drawing.Font(global::App.PayloadLoader.ddb(), 8.25F);
            this.cellPrecisionComboBox.FormattingEnabled = true;
            this.cellPrecisionComboBox.Items.AddRange(new object[] {
                        global::App.PayloadLoader.eal(),
                        global::App.PayloadLoader.dvr(),
                        global::App.PayloadLoader.elf(),
                        global::App.PayloadLoader.eld(),
                        global::App.PayloadLoader.elb()});
            this.cellPrecisionComboBox.Location = new System.Drawing.Point(3, 3);
            this.cellPrecisionComboBox.Name = global::App.PayloadLoader.ggo();
            this.cellPrecisionComboBox.Size = new System.Drawing.Size(124, 21);
            this.cellPrecisionComboBox.TabIndex = 0;
            // 
            // displayLabel
            // 
            this.displayLabel.AutoSize = true;
            this.displayLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayLabel.Location = new System.Drawing.Point(3, 76);
            this.displayLabel.Name = global::App.PayloadLoader.ggp();
            this.displayLabel.Size = new System.Drawing.Size(50, 33);
            this.displayLabel.TabIndex = 8;
            this.displayLabel.Text = global::App.PayloadLoader.gba();
            this.displayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // displayLayout
            // 
            this.displayLayout.ColumnCount = 1;
            this.displayLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.displayLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.displayLayout.Controls.Add(this.displayComboBox, 0, 0);
            this.displayLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.displayLayout.Location = new System.Drawing.Point(59, 79);
            this.displayLayout.Name = global::App.PayloadLoader.ggq();
            this.displayLayout.RowCount = 1;
            this.displayLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.displayLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.displayLayout.Size = new System.Drawing.Size(130, 27);
            this.displayLayout.TabIndex = 9;
            // 
            // displayComboBox
            // 
            this.displayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayComboBox.FormattingEnabled = true;
            this.displayComboBox.Location = new System.Drawing.Point(3, 3);
            this.displayComboBox.Name = global::App.PayloadLoader.ggr();
            this.displayComboBox.Size = new System.Drawing.Size(121, 21);
            this.displayComboBox.TabIndex = 0;
            // 
            // bandsLayout
            // 
            this.bandsLayout.ColumnCount = 6;
            this.cellsLayout.SetColumnSpan(this.bandsLayout, 2);
            this.bandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.bandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.bandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.bandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bandsLayout.Controls.Add(this.minimumLabel, 0, 0);
            this.bandsLayout.Controls.Add(this.minimumTextBox, 1, 0);
            this.bandsLayout.Controls.Add(this.minimumColorLabel, 3, 0);
            this.bandsLayout.Controls.Add(this.midLowColorLabel, 3, 1);
            this.bandsLayout.Controls.Add(this.maximumColorLabel, 3, 3);
            this.bandsLayout.Controls.Add(this.midLowLabel, 0, 1);
            this.bandsLayout.Controls.Add(this.maximumLabel, 0, 3);
            this.bandsLayout.Controls.Add(this.midLowTextBox, 1, 1);
            this.bandsLayout.Controls.Add(this.maximumTextBox, 1, 3);
            this.bandsLayout.Controls.Add(this.midHighColorLabel, 3, 2);
            this.bandsLayout.Controls.Add(this.midHighLabel, 0, 2);
            this.bandsLayout.Controls.Add(this.midHighTextBox, 1, 2);
            this.bandsLayout.Controls.Add(this.invertColorsButton, 4, 4);
            this.bandsLayout.Controls.Add(this.minimumColorPicker, 4, 0);
            this.bandsLayout.Controls.Add(this.midLowColorPicker, 4, 1);
            this.bandsLayout.Controls.Add(this.midHighColorPicker, 4, 2);
            this.bandsLayout.Controls.Add(this.maximumColorPicker, 4, 3);
            this.bandsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bandsLayout.Location = new System.Drawing.Point(3, 117);
            this.bandsLayout.Name = global::App.PayloadLoader.ggs();
            this.bandsLayout.RowCount = 6;
            this.bandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.bandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.bandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.bandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.bandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.bandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bandsLayout.Size = new System.Drawing.Size(479, 140);
            this.bandsLayout.TabIndex = 10;
            // 
            // minimumLabel
            // 
            this.minimumLabel.AutoSize = true;
            this.minimumLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minimumLabel.Location = new System.Drawing.Point(3, 0);
            this.minimumLabel.Name = global::App.PayloadLoader.ggt();
            this.minimumLabel.Size = new System.Drawing.Size(51, 28);
            this.minimumLabel.TabIndex = 0;
            this.minimumLabel.Text = global::App.PayloadLoader.ggu();
            this.minimumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minimumTextBox
            // 
            this.minimumTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minimumTextBox.Location = new System.Drawing.Point(60, 3);
            this.minimumTextBox.Name = global::App.PayloadLoader.ggv();
            this.minimumTextBox.Size = new System.Drawing.Size(94, 20);
            this.minimumTextBox.TabIndex = 1;
            this.minimumTextBox.Text = global::App.PayloadLoader.eal();
            this.minimumTextBox.TextChanged += new System.EventHandler(this.MinimumTextBox_TextChanged);
            // 
            // minimumColorLabel
            // 
            this.minimumColorLabel.AutoSize = true;
            this.minimumColorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minimumColorLabel.Location = new System.Drawing.Point(200, 0);
            this.minimumColorLabel.Name = global::App.PayloadLoader.ggw();
            this.minimumColorLabel.Size = new System.Drawing.Size(31, 28);
            this.minimumColorLabel.TabIndex = 2;
            this.minimumColorLabel.Text = global::App.PayloadLoader.dxq();
            this.minimumColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // midLowColorLabel
            // 
            this.midLowColorLabel.AutoSize = true;
            this.midLowColorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midLowColorLabel.Location = new System.Drawing.Point(200, 28);
            this.midLowColorLabel.Name = global::App.PayloadLoader.ggx();
            this.midLowColorLabel.Size = new System.Drawing.Size(31, 28);
            this.midLowColorLabel.TabIndex = 3;
            this.midLowColorLabel.Text = global::App.PayloadLoader.dxq();
            this.midLowColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maximumColorLabel
            // 
            this.maximumColorLabel.AutoSize = true;
            this.maximumColorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maximumColorLabel.Location = new System.Drawing.Point(200, 84);
            this.maximumColorLabel.Name = global::App.PayloadLoader.ggy();
            this.maximumColorLabel.Size = new System.Drawing.Size(31, 28);
            this.maximumColorLabel.TabIndex = 4;
            this.maximumColorLabel.Text = global::App.PayloadLoader.dxq();
            this.maximumColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // midLowLabel
            // 
            this.midLowLabel.AutoSize = true;
            this.midLowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midLowLabel.Location = new System.Drawing.Point(3, 28);
            this.midLowLabel.Name = global::App.PayloadLoader.ggz();
            this.midLowLabel.Size = new System.Drawing.Size(51, 28);
            this.midLowLabel.TabIndex = 5;
            this.midLowLabel.Text = global::App.PayloadLoader.gha();
            this.midLowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // maximumLabel
            // 
            this.maximumLabel.AutoSize = true;
            this.maximumLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maximumLabel.Location = new System.Drawing.Point(3, 84);
            this.maximumLabel.Name = global::App.PayloadLoader.ghb();
            this.maximumLabel.Size = new System.Drawing.Size(51, 28);
            this.maximumLabel.TabIndex = 6;
            this.maximumLabel.Text = global::App.PayloadLoader.ghc();
            this.maximumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // midLowTextBox
            // 
            this.midLowTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midLowTextBox.Location = new System.Drawing.Point(60, 31);
            this.midLowTextBox.Name = global::App.PayloadLoader.ghd();
            this.midLowTextBox.Size = new System.Drawing.Size(94, 20);
            this.midLowTextBox.TabIndex = 7;
            this.midLowTextBox.Text = global::App.PayloadLoader.ghe();
            this.midLowTextBox.TextChanged += new System.EventHandler(this.MidLowTextBox_TextChanged);
            // 
            // maximumTextBox
            // 
            this.maximumTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maximumTextBox.Location = new System.Drawing.Point(60, 87);
            this.maximumTextBox.Name = global::App.PayloadLoader.ghf();
            this.maximumTextBox.Size = new System.Drawing.Size(94, 20);
            this.maximumTextBox.TabIndex = 8;
            this.maximumTextBox.Text = global::App.PayloadLoader.gfb();
            this.maximumTextBox.TextChanged += new System.EventHandler(this.MaximumTextBox_TextChanged);
            // 
            // midHighColorLabel
            // 
            this.midHighColorLabel.AutoSize = true;
            this.midHighColorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midHighColorLabel.Location = new System.Drawing.Point(200, 56);
            this.midHighColorLabel.Name = global::App.PayloadLoader.ghg();
            this.midHighColorLabel.Size = new System.Drawing.Size(31, 28);
            this.midHighColorLabel.TabIndex = 12;
            this.midHighColorLabel.Text = global::App.PayloadLoader.dxq();
            this.midHighColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // midHighLabel
            // 
            this.midHighLabel.AutoSize = true;
            this.midHighLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midHighLabel.Location = new System.Drawing.Point(3, 56);
            this.midHighLabel.Name = global::App.PayloadLoader.ghh();
            this.midHighLabel.Size = new System.Drawing.Size(51, 28);
            this.midHighLabel.TabIndex = 14;
            this.midHighLabel.Text = global::App.PayloadLoader.ghi();
            this.midHighLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // midHighTextBox
            // 
            this.midHighTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midHighTextBox.Location = new System.Drawing.Point(60, 59);
            this.midHighTextBox.Name = global::App.PayloadLoader.ghj();
            this.midHighTextBox.Size = new System.Drawing.Size(94, 20);
            this.midHighTextBox.TabIndex = 15;
            this.midHighTextBox.Text = global::App.PayloadLoader.ghk();
            this.midHighTextBox.TextChanged += new System.EventHandler(this.MidHighTextBox_TextChanged);
            // 
            // invertColorsButton
            // 
            this.invertColorsButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.invertColorsButton.Location = new System.Drawing.Point(237, 115);
            this.invertColorsButton.Name = global::App.PayloadLoader.ghl();
            this.invertColorsButton.Size = new System.Drawing.Size(75, 26);
            this.invertColorsButton.TabIndex = 16;
            this.invertColorsButton.Text = global::App.PayloadLoader.ghm();
            this.invertColorsButton.UseVisualStyleBackColor = true;
            this.invertColorsButton.Click += new System.EventHandler(this.InvertColorsButton_Click);
            // 
            // minimumColorPicker
            // 
            this.minimumColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minimumColorPicker.Location = new System.Drawing.Point(237, 3);
            this.minimumColorPicker.Name = global::App.PayloadLoader.ghn();
            this.minimumColorPicker.Size = new System.Drawing.Size(169, 21);
            this.minimumColorPicker.TabIndex = 17;
            this.minimumColorPicker.Text = global::App.PayloadLoader.fxz();
            // 
            // midLowColorPicker
            // 
            this.midLowColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midLowColorPicker.Location = new System.Drawing.Point(237, 31);
            this.midLowColorPicker.Name = global::App.PayloadLoader.gho();
            this.midLowColorPicker.Size = new System.Drawing.Size(169, 21);
            this.midLowColorPicker.TabIndex = 18;
            this.midLowColorPicker.Text = global::App.PayloadLoader.fxz();
            // 
            // midHighColorPicker
            // 
            this.midHighColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midHighColorPicker.Location = new System.Drawing.Point(237, 59);
            this.midHighColorPicker.Name = global::App.PayloadLoader.ghp();
            this.midHighColorPicker.Size = new System.Drawing.Size(169, 21);
            this.midHighColorPicker.TabIndex = 19;
            this.midHighColorPicker.Text = global::App.PayloadLoader.fxz();
            // 
            // maximumColorPicker
            // 
            this.maximumColorPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maximumColorPicker.Location = new System.Drawing.Point(237, 87);
            this.maximumColorPicker.Name = global::App.PayloadLoader.ghq();
            this.maximumColorPicker.Size = new System.Drawing.Size(169, 21);
            this.maximumColorPicker.TabIndex = 20;
            this.maximumColorPicker.Text = global::App.PayloadLoader.fxz();
            // 
            // mainLayout
            // 
            this.mainLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.mainLayout.ColumnCount = 1;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Controls.Add(this.tabControl, 0, 1);
            this.mainLayout.Controls.Add(this.nameLayout, 0, 0);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Name = global::App.PayloadLoader.dco();
            this.mainLayout.RowCount = 2;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayout.Size = new System.Drawing.Size(507, 331);
            this.mainLayout.TabIndex = 2;
            // 
            // nameLayout
            // 
            this.nameLayout.ColumnCount = 2;
            this.nameLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.nameLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.nameLayout.Controls.Add(this.nameLabel, 0, 0);
            this.nameLayout.Controls.Add(this.nameTextBox, 1, 0);
            this.nameLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameLayout.Location = new System.Drawing.Point(4, 4);
            this.nameLayout.Name = global::App.PayloadLoader.ghr();
            this.nameLayout.RowCount = 1;
            this.nameLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.nameLayout.Size = new System.Drawing.Size(499, 24);
            this.nameLayout.TabIndex = 2;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameLabel.Location = new System.Drawing.Point(3, 0);
            this.nameLabel.Name = global::App.PayloadLoader.dlb();
            this.nameLabel.Size = new System.Drawing.Size(35, 24);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = global::App.PayloadLoader.dcx();
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.Location = new System.Drawing.Point(44, 3);
            this.nameTextBox.Name = global::App.PayloadLoader.dlc();
            this.nameTextBox.Size = new System.Drawing.Size(452, 20);
            this.nameTextBox.TabIndex = 1;
            // 
            // DataMapEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayout);
            this.Name = global::App.PayloadLoader.ghs();
            this.Size = new System.Drawing.Size(507, 331);
            this.rowsLayout.ResumeLayout(false);
            this.rowsLayout.PerformLayout();
            this.rowRangeLayout.ResumeLayout(false);
            this.rowRangeLayout.PerformLayout();
            this.rowItemLayout.ResumeLayout(false);
            this.rowItemLayout.PerformLayout();
            this.rowCountLayout.ResumeLayout(false);
            this.rowCountLayout.PerformLayout();
            this.rowPrecisionLayout.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.columnsTabPage.ResumeLayout(false);
            this.columnsLayout.ResumeLayout(false);
            this.columnsLayout.PerformLayout();
            this.columnRangeLayout.ResumeLayout(false);
            this.columnRangeLayout.PerformLayout();
            this.columnItemLayout.ResumeLayout(false);
            this.columnItemLayout.PerformLayout();
            this.columnCountLayout.ResumeLayout(false);
            this.columnCountLayout.PerformLayout();
            this.columnPrecisionLayout.ResumeLayout(false);
            this.rowsTabPage.ResumeLayout(false);
            this.cellsTabPage.ResumeLayout(false);
            this.cellsLayout.ResumeLayout(false);
            this.cellsLayout.PerformLayout();
            this.cellItemLayout.ResumeLayout(false);
            this.cellItemLayout.PerformLayout();
            this.cellPrecisionLayout.ResumeLayout(false);
            this.displayLayout.ResumeLayout(false);
            this.bandsLayout.ResumeLayout(false);
            this.bandsLayout.PerformLayout();
            this.mainLayout.ResumeLayout(false);
            this.nameLayout.ResumeLayout(false);
            this.nameLayout.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
