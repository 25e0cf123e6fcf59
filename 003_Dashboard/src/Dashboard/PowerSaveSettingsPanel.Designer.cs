using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App;
using App.Localization;
using Core;
using WelmeBex;
using WelmeBex.Resources;

namespace Dashboard
{
    /// <summary>
    /// Contains the power save options of the scan tool.
    /// </summary>
    public class PowerSaveSettingsPanel : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Creates a <see cref="PowerSaveSettingsPanel"/>.
        /// </summary>
        public PowerSaveSettingsPanel()
        {
            InitializeComponent();
            ApplyResourceStrings();
        }

        /// <summary>
        /// Caches the context for easy access by other methods.
        /// </summary>
        private IAppContext _context;

        /// <summary>
        /// Contains the subcontrol shown while the first power save mode is selected.
        /// </summary>
        private SleepSettingsPanel _engineOffBatteryOptions = new SleepSettingsPanel();

        /// <summary>
        /// Contains the subcontrol shown while the second power save mode is selected.
        /// </summary>
        private PowerSettingsPanel _powerSaveModeBatteryOptions = new PowerSettingsPanel();

        #region IHasDisplayOptions Members

        /// <summary>
        /// Passes the context to the subcontrols and loads the power save configuration of the scan tool.
        /// </summary>
        /// <param name="context">Caches the context for easy access by other methods.</param>
        public void LoadSettings(IAppContext context)
        {
            _context = context;

            _engineOffBatteryOptions.AttachContext(context);
            _powerSaveModeBatteryOptions.SetController(context);

            if (_context.Obd.GetConnection().IsConnected() &&
                _context.Obd.GetInterface().GetPowerCycleState() != PowerCycleState.Unavailable)
            {
                PowerSaveConfig vf1004BypassCommandsConfiguration = _context.Obd.GetFirmware().GetPowerSaveConfig();

                _vf1004BypassCommandsConfiguration = vf1004BypassCommandsConfiguration;

                _engineOffBatteryOptions.Settings = vf1004BypassCommandsConfiguration.GetScanModeSettings();
                _powerSaveModeBatteryOptions.Settings = vf1004BypassCommandsConfiguration.GetPowerSaveState();

                if (vf1004BypassCommandsConfiguration.GetPowerSaveState() == null)
                {
                    _vfbatteryWarningRadioButton.Checked = true;
                    _vfbatteryWarningRadioButton.Enabled = false;
                    _vfbatteryRabbitRadioButton.Enabled = false;
                    if (vf1004BypassCommandsConfiguration.GetScanModeSettings() == null)
                    {
                        _vfbatteryWarningRadioButton.Enabled = false;
                        _vfbatteryWarningGroupbox.Enabled = false;
                    }
                }
                else
                {
                    _vfbatteryRabbitRadioButton.Checked = vf1004BypassCommandsConfiguration.GetPowerSaveState().GetMode() == PowerSaveMode.Rabbit;
                    _vfbatteryWarningRadioButton.Checked = !_vfbatteryRabbitRadioButton.Checked;
                }
            }
            else
            {
                this.Enabled = false;
            }

            UpdateView();
        }

        /// <summary>
        /// Updates this <see cref="PowerSaveSettingsPanel"/>'s text.
        /// </summary>
        public void ApplyResourceStrings()
        {
            _vfbatteryWarningGroupbox.Text = WelmeBex.Resources.General.Strings.PowerSaveModeText;
            _vfbatteryWarningLabel.Text = WelmeBex.Resources.General.Strings.MustPowerCycleScanToolToTakeEffectWarning;
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        private void UpdateView()
        {
            _containerPanel.SuspendLayout();

            try
            {
                _containerPanel.Controls.Clear();

                if (_vfbatteryRabbitRadioButton.Checked == true)
                {
                    _powerSaveModeBatteryOptions.Dock = DockStyle.Fill;

                    _containerPanel.Controls.Add(_powerSaveModeBatteryOptions);
                }
                else if (_vfbatteryWarningRadioButton.Checked == true)
                {
                    _engineOffBatteryOptions.Dock = DockStyle.Fill;

                    _containerPanel.Controls.Add(_engineOffBatteryOptions);
                }
            }
            finally
            {
                _containerPanel.ResumeLayout();
            }
        }

        #endregion

        /// <summary>
        /// Displays the given error.
        /// </summary>
        /// <param name="e">The exception to handle.</param>
        private void HandleWireError(Exception e)
        {
            _context.ErrorBanner.DisplayError(e);
        }

        #region Save

        /// <summary>
        /// The power save configuration loaded from the scan tool.
        /// </summary>
        private PowerSaveConfig _vf1004BypassCommandsConfiguration;

        /// <summary>
        /// Saves the current state of this <see cref="PowerSaveSettingsPanel"/> to the scan tool.
        /// </summary>
        public void SaveSettings()
        {
            if (_vf1004BypassCommandsConfiguration != null)
            {
                PowerSaveState powerSaveModeConfiguration = null;

                if (_vf1004BypassCommandsConfiguration.GetPowerSaveState() != null)
                {
                    powerSaveModeConfiguration = _powerSaveModeBatteryOptions.Settings;

                    powerSaveModeConfiguration.SetMode(_vfbatteryWarningRadioButton.Checked ? PowerSaveMode.Default : PowerSaveMode.Rabbit);
                }

                ScanModeSettings engineOffBatteryConfiguration = null;

                if (_vf1004BypassCommandsConfiguration.GetScanModeSettings() != null)
                {
                    engineOffBatteryConfiguration = _engineOffBatteryOptions.Settings;
                }

                _context.Obd.GetFirmware().SetPowerSaveConfig(new PowerSaveConfig(engineOffBatteryConfiguration, powerSaveModeConfiguration));
            }
        }

        #endregion

        /// <summary>
        /// Shows the subcontrol of the newly selected mode.
        /// </summary>
        private void RabbitRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateView();
            }
            catch (Exception ex)
            {
                HandleWireError(ex);
            }
        }

        /// <summary>
        /// Shows the subcontrol of the newly selected mode.
        /// </summary>
        private void WarningRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateView();
            }
            catch (Exception ex)
            {
                HandleWireError(ex);
            }
        }

        #region IHasIcon Members

        /// <summary>
        /// Gets the icon for this <see cref="PowerSaveSettingsPanel"/>.
        /// </summary>
        public Icon Icon
        {
            get { return Images.IconImage124; }
        }

        #endregion

        #region IHasTitleText Members

        /// <summary>
        /// Gets the title text of this <see cref="PowerSaveSettingsPanel"/>.
        /// </summary>
        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.PowerSaveSettingsText; }
        }

        #endregion

        #region Designer

        private IContainer components;
        private TableLayoutPanel _mainTableLayoutPanel;
        private GroupBox _vfbatteryWarningGroupbox;
        private TableLayoutPanel _radioButtonTableLayoutPanel;
        private RadioButton _vfbatteryWarningRadioButton;
        private RadioButton _vfbatteryRabbitRadioButton;
        private Panel _containerPanel;
        private Label _vfbatteryWarningLabel;

        /// <summary>
        /// Releases the components of this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _mainTableLayoutPanel = new TableLayoutPanel();
            _vfbatteryWarningGroupbox = new GroupBox();
            _radioButtonTableLayoutPanel = new TableLayoutPanel();
            _vfbatteryWarningRadioButton = new RadioButton();
            _vfbatteryRabbitRadioButton = new RadioButton();
            _containerPanel = new Panel();
            _vfbatteryWarningLabel = new Label();
            _mainTableLayoutPanel.SuspendLayout();
            _vfbatteryWarningGroupbox.SuspendLayout();
            _radioButtonTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainTableLayoutPanel
            // 
            _mainTableLayoutPanel.ColumnCount = 1;
            _mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _mainTableLayoutPanel.Controls.Add(_vfbatteryWarningGroupbox, 0, 0);
            _mainTableLayoutPanel.Controls.Add(_containerPanel, 0, 1);
            _mainTableLayoutPanel.Controls.Add(_vfbatteryWarningLabel, 0, 2);
            _mainTableLayoutPanel.Dock = DockStyle.Fill;
            _mainTableLayoutPanel.Location = new Point(0, 0);
            _mainTableLayoutPanel.Margin = new Padding(4, 4, 4, 4);
            _mainTableLayoutPanel.Name = PayloadLoader.MainTableLayoutPanelName();
            _mainTableLayoutPanel.RowCount = 3;
            _mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 74F));
            _mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            _mainTableLayoutPanel.Size = new Size(745, 311);
            _mainTableLayoutPanel.TabIndex = 0;
            // 
            // _vfbatteryWarningGroupbox
            // 
            _vfbatteryWarningGroupbox.Controls.Add(_radioButtonTableLayoutPanel);
            _vfbatteryWarningGroupbox.Dock = DockStyle.Fill;
            _vfbatteryWarningGroupbox.Location = new Point(4, 4);
            _vfbatteryWarningGroupbox.Margin = new Padding(4, 4, 4, 4);
            _vfbatteryWarningGroupbox.Name = PayloadLoader.PowerSaveModeGroupBoxName();
            _vfbatteryWarningGroupbox.Padding = new Padding(4, 4, 4, 4);
            _vfbatteryWarningGroupbox.Size = new Size(737, 66);
            _vfbatteryWarningGroupbox.TabIndex = 0;
            _vfbatteryWarningGroupbox.TabStop = false;
            _vfbatteryWarningGroupbox.Text = PayloadLoader.PowerSaveModeGroupBoxText();
            // 
            // _radioButtonTableLayoutPanel
            // 
            _radioButtonTableLayoutPanel.ColumnCount = 2;
            _radioButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            _radioButtonTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _radioButtonTableLayoutPanel.Controls.Add(_vfbatteryWarningRadioButton, 0, 0);
            _radioButtonTableLayoutPanel.Controls.Add(_vfbatteryRabbitRadioButton, 1, 0);
            _radioButtonTableLayoutPanel.Dock = DockStyle.Fill;
            _radioButtonTableLayoutPanel.Location = new Point(4, 17);
            _radioButtonTableLayoutPanel.Margin = new Padding(4, 4, 4, 4);
            _radioButtonTableLayoutPanel.Name = PayloadLoader.RadioButtonTableLayoutPanelName();
            _radioButtonTableLayoutPanel.Padding = new Padding(13, 0, 0, 0);
            _radioButtonTableLayoutPanel.RowCount = 1;
            _radioButtonTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _radioButtonTableLayoutPanel.Size = new Size(729, 45);
            _radioButtonTableLayoutPanel.TabIndex = 0;
            // 
            // _vfbatteryWarningRadioButton
            // 
            _vfbatteryWarningRadioButton.AutoSize = true;
            _vfbatteryWarningRadioButton.Checked = true;
            _vfbatteryWarningRadioButton.Dock = DockStyle.Fill;
            _vfbatteryWarningRadioButton.Location = new Point(17, 4);
            _vfbatteryWarningRadioButton.Margin = new Padding(4, 4, 4, 4);
            _vfbatteryWarningRadioButton.Name = PayloadLoader.WarningRadioButtonName();
            _vfbatteryWarningRadioButton.Padding = new Padding(0, 0, 13, 0);
            _vfbatteryWarningRadioButton.Size = new Size(81, 37);
            _vfbatteryWarningRadioButton.TabIndex = 0;
            _vfbatteryWarningRadioButton.TabStop = true;
            _vfbatteryWarningRadioButton.Text = PayloadLoader.WarningRadioButtonText();
            _vfbatteryWarningRadioButton.UseVisualStyleBackColor = true;
            _vfbatteryWarningRadioButton.CheckedChanged += new EventHandler(WarningRadioButton_CheckedChanged);
            // 
            // _vfbatteryRabbitRadioButton
            // 
            _vfbatteryRabbitRadioButton.AutoSize = true;
            _vfbatteryRabbitRadioButton.Dock = DockStyle.Fill;
            _vfbatteryRabbitRadioButton.Location = new Point(106, 4);
            _vfbatteryRabbitRadioButton.Margin = new Padding(4, 4, 4, 4);
            _vfbatteryRabbitRadioButton.Name = PayloadLoader.RabbitRadioButtonName();
            _vfbatteryRabbitRadioButton.Size = new Size(619, 37);
            _vfbatteryRabbitRadioButton.TabIndex = 1;
            _vfbatteryRabbitRadioButton.TabStop = true;
            _vfbatteryRabbitRadioButton.Text = PayloadLoader.RabbitRadioButtonText();
            _vfbatteryRabbitRadioButton.UseVisualStyleBackColor = true;
            _vfbatteryRabbitRadioButton.CheckedChanged += new EventHandler(RabbitRadioButton_CheckedChanged);
            // 
            // _containerPanel
            // 
            _containerPanel.Dock = DockStyle.Fill;
            _containerPanel.Location = new Point(4, 78);
            _containerPanel.Margin = new Padding(4, 4, 4, 4);
            _containerPanel.Name = PayloadLoader.ContainerPanelName();
            _containerPanel.Size = new Size(737, 192);
            _containerPanel.TabIndex = 1;
            // 
            // _vfbatteryWarningLabel
            // 
            _vfbatteryWarningLabel.AutoSize = true;
            _vfbatteryWarningLabel.Dock = DockStyle.Fill;
            _vfbatteryWarningLabel.Font = new Font(PayloadLoader.DefaultFontName(), 9F, FontStyle.Bold);
            _vfbatteryWarningLabel.ForeColor = Color.Red;
            _vfbatteryWarningLabel.Location = new Point(4, 274);
            _vfbatteryWarningLabel.Margin = new Padding(4, 0, 4, 0);
            _vfbatteryWarningLabel.Name = PayloadLoader.WarningLabelName();
            _vfbatteryWarningLabel.Size = new Size(737, 37);
            _vfbatteryWarningLabel.TabIndex = 2;
            _vfbatteryWarningLabel.Text = PayloadLoader.WarningLabelText();
            _vfbatteryWarningLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PowerSaveSettingsPanel
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(_mainTableLayoutPanel);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = PayloadLoader.PowerSaveSettingsPanelName();
            this.Size = new Size(745, 311);
            _mainTableLayoutPanel.ResumeLayout(false);
            _mainTableLayoutPanel.PerformLayout();
            _vfbatteryWarningGroupbox.ResumeLayout(false);
            _radioButtonTableLayoutPanel.ResumeLayout(false);
            _radioButtonTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
