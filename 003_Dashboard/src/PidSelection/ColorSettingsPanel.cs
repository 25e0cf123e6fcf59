/*
 * Edits a ColorScheme's six colors and its chart resize action through a settings panel. Bind
 * stores the scheme and pushes its values into the color pickers and radio buttons.
 * CollectSettings writes the controls' current values back into that same scheme object and
 * returns it. The reset button is handed to the host through GetButtons rather than placed in the
 * layout; it resets the scheme and reloads the controls. Bind has to run before CollectSettings or
 * a reset click, since both dereference the stored scheme.
 */
using Dashboard;
using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Resources.General;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PidSelection {
    public partial class ColorSettingsPanel : UserControl, IProvideButtons, IHasDisplayOptions {
        private IAppContext appContext;
        private ColorScheme colorScheme;
        private IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private GroupBox colorsGroupBox;
        private TableLayoutPanel colorsTableLayoutPanel;
        private Label middleLabel;
        private Label hotLabel;
        private Label legendLabel;
        private Label highAlertLabel;
        private Label lowAlertLabel;
        private Label coldLabel;
        private GroupBox resizeActionGroupBox;
        private FlowLayoutPanel resizeActionFlowLayoutPanel;
        private RadioButton nothingRadioButton;
        private RadioButton scatterRadioButton;
        private RadioButton skewRadioButton;
        private ColorPickerComboBox hotColorPickerComboBox;
        private ColorPickerComboBox mediumColorPickerComboBox;
        private ColorPickerComboBox coldColorPickerComboBox;
        private ColorPickerComboBox highAlertColorPickerComboBox;
        private ColorPickerComboBox legendColorPickerComboBox;
        private ColorPickerComboBox lowAlertColorPickerComboBox;
        /// <summary>
        /// Created here rather than in InitializeComponent, so it never joins this control's layout
        /// and only appears where a host puts the array from GetButtons.
        /// </summary>
        private Button resetButton = new Button();
        public ColorSettingsPanel() {
            InitializeComponent();
            resetButton.Text = Strings.ResetText;
            // Sets the right margin to the button's own width, which leaves that much empty space
            // to its right; the other margins stay unchanged.
            resetButton.Margin = new Padding(resetButton.Margin.Left, resetButton.Margin.Top, resetButton.Width, resetButton.Margin.Bottom);
            resetButton.Click += new EventHandler(this.OnResetClick);
        }
        public void Bind(IAppContext config, ColorScheme data) {
            appContext = config;
            colorScheme = data;
            LoadSettings(colorScheme);
        }
        /// <summary>
        /// Mutates the bound scheme in place and returns the same instance, so the caller's object
        /// already holds the edits. The cold picker feeds LowAlertColor and the low-alert picker
        /// feeds BackColor.
        /// </summary>
        public ColorScheme CollectSettings() {
            colorScheme.PrimaryColor = hotColorPickerComboBox.Color;
            colorScheme.AccentColor = mediumColorPickerComboBox.Color;
            colorScheme.HighAlertColor = highAlertColorPickerComboBox.Color;
            colorScheme.LowAlertColor = coldColorPickerComboBox.Color;
            colorScheme.TextColor = legendColorPickerComboBox.Color;
            colorScheme.BackColor = lowAlertColorPickerComboBox.Color;
            // Radio checks are tested in order: skew, then scatter. If neither is checked, the
            // mode falls back to Nothing.
            if (skewRadioButton.Checked) {
                colorScheme.ResizeMode = Charting.ResizeAction.MaintainGrid;
            } else {
                if (scatterRadioButton.Checked) {
                    colorScheme.ResizeMode = Charting.ResizeAction.Scatter;
                }
                else {
                    colorScheme.ResizeMode = Charting.ResizeAction.Nothing;
                }
            }
            return colorScheme;
        }
        /// <summary>
        /// Copies the bound scheme into the controls; Bind and the reset handler both call it so
        /// the pickers reflect the scheme's current state.
        /// </summary>
        private void LoadSettings(ColorScheme dataToLoad) {
            hotColorPickerComboBox.Color = colorScheme.PrimaryColor;
            mediumColorPickerComboBox.Color = colorScheme.AccentColor;
            highAlertColorPickerComboBox.Color = colorScheme.HighAlertColor;
            coldColorPickerComboBox.Color = colorScheme.LowAlertColor;
            legendColorPickerComboBox.Color = colorScheme.TextColor;
            lowAlertColorPickerComboBox.Color = colorScheme.BackColor;

            // Any mode other than Scatter or MaintainGrid selects Nothing. Setting one radio
            // button checked clears its siblings in the same flow panel.
            switch (colorScheme.ResizeMode) {
                case Charting.ResizeAction.Scatter:
                    scatterRadioButton.Checked = true;
                    break;
                case Charting.ResizeAction.MaintainGrid:
                    skewRadioButton.Checked = true;
                    break;
                default:
                    nothingRadioButton.Checked = true;
                    break;
            }
            Refresh();
        }
        private void ShowError(System.Exception exception) {
            MessageBox.Show(this, exception.Message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// Builds a new one-element array on each call, but always around the same reset button
        /// instance.
        /// </summary>
        public Button[] GetButtons() {
            return new Button[] {
                resetButton
            };
        }
        public System.Drawing.Icon Icon {
            get {
                return null;
            }
        }
        public string TitleText {
            get {
                return Strings.ConfigurationText;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.colorsGroupBox = new System.Windows.Forms.GroupBox();
            this.colorsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.coldLabel = new System.Windows.Forms.Label();
            this.middleLabel = new System.Windows.Forms.Label();
            this.hotLabel = new System.Windows.Forms.Label();
            this.legendLabel = new System.Windows.Forms.Label();
            this.highAlertLabel = new System.Windows.Forms.Label();
            this.lowAlertLabel = new System.Windows.Forms.Label();
            this.resizeActionGroupBox = new System.Windows.Forms.GroupBox();
            this.resizeActionFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.nothingRadioButton = new System.Windows.Forms.RadioButton();
            this.scatterRadioButton = new System.Windows.Forms.RadioButton();
            this.skewRadioButton = new System.Windows.Forms.RadioButton();
            this.hotColorPickerComboBox = new WelmeBex.Controls.ColorPickerComboBox();
            this.mediumColorPickerComboBox = new WelmeBex.Controls.ColorPickerComboBox();
            this.coldColorPickerComboBox = new WelmeBex.Controls.ColorPickerComboBox();
            this.highAlertColorPickerComboBox = new WelmeBex.Controls.ColorPickerComboBox();
            this.legendColorPickerComboBox = new WelmeBex.Controls.ColorPickerComboBox();
            this.lowAlertColorPickerComboBox = new WelmeBex.Controls.ColorPickerComboBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.colorsGroupBox.SuspendLayout();
            this.colorsTableLayoutPanel.SuspendLayout();
            this.resizeActionGroupBox.SuspendLayout();
            this.resizeActionFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.mainTableLayoutPanel.Controls.Add(this.colorsGroupBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.resizeActionGroupBox, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(482, 201);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // colorsGroupBox
            // 
            this.colorsGroupBox.Controls.Add(this.colorsTableLayoutPanel);
            this.colorsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorsGroupBox.Location = new System.Drawing.Point(195, 3);
            this.colorsGroupBox.Name = "colorsGroupBox";
            this.colorsGroupBox.Size = new System.Drawing.Size(284, 195);
            this.colorsGroupBox.TabIndex = 4;
            this.colorsGroupBox.TabStop = false;
            this.colorsGroupBox.Text = "Colors";
            // 
            // colorsTableLayoutPanel
            // 
            this.colorsTableLayoutPanel.ColumnCount = 2;
            this.colorsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.colorsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.colorsTableLayoutPanel.Controls.Add(this.coldLabel, 0, 5);
            this.colorsTableLayoutPanel.Controls.Add(this.middleLabel, 0, 1);
            this.colorsTableLayoutPanel.Controls.Add(this.hotLabel, 0, 0);
            this.colorsTableLayoutPanel.Controls.Add(this.legendLabel, 0, 4);
            this.colorsTableLayoutPanel.Controls.Add(this.highAlertLabel, 0, 3);
            this.colorsTableLayoutPanel.Controls.Add(this.lowAlertLabel, 0, 2);
            this.colorsTableLayoutPanel.Controls.Add(this.hotColorPickerComboBox, 1, 0);
            this.colorsTableLayoutPanel.Controls.Add(this.mediumColorPickerComboBox, 1, 1);
            this.colorsTableLayoutPanel.Controls.Add(this.coldColorPickerComboBox, 1, 2);
            this.colorsTableLayoutPanel.Controls.Add(this.highAlertColorPickerComboBox, 1, 3);
            this.colorsTableLayoutPanel.Controls.Add(this.legendColorPickerComboBox, 1, 4);
            this.colorsTableLayoutPanel.Controls.Add(this.lowAlertColorPickerComboBox, 1, 5);
            this.colorsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorsTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.colorsTableLayoutPanel.Name = "colorsTableLayoutPanel";
            this.colorsTableLayoutPanel.RowCount = 7;
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.colorsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.colorsTableLayoutPanel.Size = new System.Drawing.Size(278, 176);
            this.colorsTableLayoutPanel.TabIndex = 0;
            // 
            // coldLabel
            // 
            this.coldLabel.AutoSize = true;
            this.coldLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coldLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.coldLabel.Location = new System.Drawing.Point(3, 130);
            this.coldLabel.Name = "coldLabel";
            this.coldLabel.Size = new System.Drawing.Size(110, 26);
            this.coldLabel.TabIndex = 12;
            this.coldLabel.Text = "Cold:";
            this.coldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // middleLabel
            // 
            this.middleLabel.AutoSize = true;
            this.middleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.middleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.middleLabel.Location = new System.Drawing.Point(3, 26);
            this.middleLabel.Name = "middleLabel";
            this.middleLabel.Size = new System.Drawing.Size(110, 26);
            this.middleLabel.TabIndex = 10;
            this.middleLabel.Text = "Middle:";
            this.middleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hotLabel
            // 
            this.hotLabel.AutoSize = true;
            this.hotLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hotLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.hotLabel.Location = new System.Drawing.Point(3, 0);
            this.hotLabel.Name = "hotLabel";
            this.hotLabel.Size = new System.Drawing.Size(110, 26);
            this.hotLabel.TabIndex = 0;
            this.hotLabel.Text = "Hot (default color):";
            this.hotLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // legendLabel
            // 
            this.legendLabel.AutoSize = true;
            this.legendLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.legendLabel.Location = new System.Drawing.Point(3, 104);
            this.legendLabel.Name = "legendLabel";
            this.legendLabel.Size = new System.Drawing.Size(110, 26);
            this.legendLabel.TabIndex = 1;
            this.legendLabel.Text = "Legend:";
            this.legendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // highAlertLabel
            // 
            this.highAlertLabel.AutoSize = true;
            this.highAlertLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.highAlertLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.highAlertLabel.Location = new System.Drawing.Point(3, 78);
            this.highAlertLabel.Name = "highAlertLabel";
            this.highAlertLabel.Size = new System.Drawing.Size(110, 26);
            this.highAlertLabel.TabIndex = 4;
            this.highAlertLabel.Text = "High Alert:";
            this.highAlertLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lowAlertLabel
            // 
            this.lowAlertLabel.AutoSize = true;
            this.lowAlertLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowAlertLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lowAlertLabel.Location = new System.Drawing.Point(3, 52);
            this.lowAlertLabel.Name = "lowAlertLabel";
            this.lowAlertLabel.Size = new System.Drawing.Size(110, 26);
            this.lowAlertLabel.TabIndex = 9;
            this.lowAlertLabel.Text = "Low Alert:";
            this.lowAlertLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resizeActionGroupBox
            // 
            this.resizeActionGroupBox.Controls.Add(this.resizeActionFlowLayoutPanel);
            this.resizeActionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resizeActionGroupBox.Location = new System.Drawing.Point(3, 3);
            this.resizeActionGroupBox.Name = "resizeActionGroupBox";
            this.resizeActionGroupBox.Size = new System.Drawing.Size(186, 195);
            this.resizeActionGroupBox.TabIndex = 5;
            this.resizeActionGroupBox.TabStop = false;
            this.resizeActionGroupBox.Text = "Action when resizing";
            // 
            // resizeActionFlowLayoutPanel
            // 
            this.resizeActionFlowLayoutPanel.Controls.Add(this.nothingRadioButton);
            this.resizeActionFlowLayoutPanel.Controls.Add(this.scatterRadioButton);
            this.resizeActionFlowLayoutPanel.Controls.Add(this.skewRadioButton);
            this.resizeActionFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resizeActionFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.resizeActionFlowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.resizeActionFlowLayoutPanel.Name = "resizeActionFlowLayoutPanel";
            this.resizeActionFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.resizeActionFlowLayoutPanel.Size = new System.Drawing.Size(180, 176);
            this.resizeActionFlowLayoutPanel.TabIndex = 0;
            // 
            // nothingRadioButton
            // 
            this.nothingRadioButton.AutoSize = true;
            this.nothingRadioButton.Checked = true;
            this.nothingRadioButton.Location = new System.Drawing.Point(7, 7);
            this.nothingRadioButton.Name = "nothingRadioButton";
            this.nothingRadioButton.Size = new System.Drawing.Size(41, 17);
            this.nothingRadioButton.TabIndex = 1;
            this.nothingRadioButton.TabStop = true;
            this.nothingRadioButton.Text = "Nothing";
            this.nothingRadioButton.UseVisualStyleBackColor = true;
            // 
            // scatterRadioButton
            // 
            this.scatterRadioButton.AutoSize = true;
            this.scatterRadioButton.Location = new System.Drawing.Point(7, 30);
            this.scatterRadioButton.Name = "scatterRadioButton";
            this.scatterRadioButton.Size = new System.Drawing.Size(45, 17);
            this.scatterRadioButton.TabIndex = 0;
            this.scatterRadioButton.TabStop = true;
            this.scatterRadioButton.Text = "Scatter";
            this.scatterRadioButton.UseVisualStyleBackColor = true;
            // 
            // skewRadioButton
            // 
            this.skewRadioButton.AutoSize = true;
            this.skewRadioButton.Location = new System.Drawing.Point(7, 53);
            this.skewRadioButton.Name = "skewRadioButton";
            this.skewRadioButton.Size = new System.Drawing.Size(47, 17);
            this.skewRadioButton.TabIndex = 2;
            this.skewRadioButton.TabStop = true;
            this.skewRadioButton.Text = "Maintain Grid";
            this.skewRadioButton.UseVisualStyleBackColor = true;
            // 
            // hotColorPickerComboBox
            // 
            this.hotColorPickerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hotColorPickerComboBox.Location = new System.Drawing.Point(119, 3);
            this.hotColorPickerComboBox.Name = "hotColorPickerComboBox";
            this.hotColorPickerComboBox.Size = new System.Drawing.Size(156, 21);
            this.hotColorPickerComboBox.TabIndex = 14;
            this.hotColorPickerComboBox.Text = "Black";
            // 
            // mediumColorPickerComboBox
            // 
            this.mediumColorPickerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mediumColorPickerComboBox.Location = new System.Drawing.Point(119, 29);
            this.mediumColorPickerComboBox.Name = "mediumColorPickerComboBox";
            this.mediumColorPickerComboBox.Size = new System.Drawing.Size(156, 21);
            this.mediumColorPickerComboBox.TabIndex = 15;
            this.mediumColorPickerComboBox.Text = "Black";
            // 
            // coldColorPickerComboBox
            // 
            this.coldColorPickerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coldColorPickerComboBox.Location = new System.Drawing.Point(119, 55);
            this.coldColorPickerComboBox.Name = "coldColorPickerComboBox";
            this.coldColorPickerComboBox.Size = new System.Drawing.Size(156, 21);
            this.coldColorPickerComboBox.TabIndex = 16;
            this.coldColorPickerComboBox.Text = "Black";
            // 
            // highAlertColorPickerComboBox
            // 
            this.highAlertColorPickerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.highAlertColorPickerComboBox.Location = new System.Drawing.Point(119, 81);
            this.highAlertColorPickerComboBox.Name = "highAlertColorPickerComboBox";
            this.highAlertColorPickerComboBox.Size = new System.Drawing.Size(156, 21);
            this.highAlertColorPickerComboBox.TabIndex = 17;
            this.highAlertColorPickerComboBox.Text = "Black";
            // 
            // legendColorPickerComboBox
            // 
            this.legendColorPickerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendColorPickerComboBox.Location = new System.Drawing.Point(119, 107);
            this.legendColorPickerComboBox.Name = "legendColorPickerComboBox";
            this.legendColorPickerComboBox.Size = new System.Drawing.Size(156, 21);
            this.legendColorPickerComboBox.TabIndex = 18;
            this.legendColorPickerComboBox.Text = "Black";
            // 
            // lowAlertColorPickerComboBox
            // 
            this.lowAlertColorPickerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowAlertColorPickerComboBox.Location = new System.Drawing.Point(119, 133);
            this.lowAlertColorPickerComboBox.Name = "lowAlertColorPickerComboBox";
            this.lowAlertColorPickerComboBox.Size = new System.Drawing.Size(156, 21);
            this.lowAlertColorPickerComboBox.TabIndex = 19;
            this.lowAlertColorPickerComboBox.Text = "Black";
            // 
            // GraphingConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "GraphingConfiguration";
            this.Size = new System.Drawing.Size(482, 201);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.colorsGroupBox.ResumeLayout(false);
            this.colorsTableLayoutPanel.ResumeLayout(false);
            this.colorsTableLayoutPanel.PerformLayout();
            this.resizeActionGroupBox.ResumeLayout(false);
            this.resizeActionFlowLayoutPanel.ResumeLayout(false);
            this.resizeActionFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        private void OnResetClick(object sender, EventArgs e) {
            try {
                // The scheme is reset only when the user answers Yes. LoadSettings then refreshes
                // the pickers from the reset values. Any exception from either call is shown in a
                // message box instead of propagating.
                if (DialogResult.Yes == MessageBox.Show(this, Strings.ResetValuesPrompt, Strings.ResetText, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    colorScheme.Reset();
                    LoadSettings(colorScheme);
                }
            }
            catch (Exception ex) {
                this.ShowError(ex);
            }
        }
    }
}
