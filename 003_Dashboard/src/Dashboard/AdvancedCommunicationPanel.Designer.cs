using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App;
using WelmeBex;
using WelmeBex.Resources;

namespace Dashboard
{
    /// <summary>
    /// Contains advanced communication options for OBDwiz.
    /// </summary>
    public class AdvancedCommunicationPanel : UserControl, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Creates a <see cref="AdvancedCommunicationPanel"/>.
        /// </summary>
        public AdvancedCommunicationPanel()
        {
            InitializeComponent();
            ApplyResourceStrings();
        }

        /// <summary>
        /// Caches the context for easy access by other methods.
        /// </summary>
        private IAppContext _context;

        /// <summary>
        /// True while this class is initializing itself.
        /// </summary>
        private bool _initializing;

        #region IHasDisplayOptions Members

        /// <summary>
        /// Initializes this <see cref="AdvancedCommunicationPanel"/> using the given <see cref="IAppContext"/>.
        /// </summary>
        /// <param name="context">Caches the context for easy access by other methods.</param>
        public void LoadSettings(IAppContext context)
        {
            _context = context;

            _initializing = true;

            _unsupportedCommandsUserEnteredRichTextBox.Lines = _context.Toolbar.CurrentVehicle.CommLink.GetUserEnteredUnsupportedCommands().ToArray();
            _unsupportedCommandsAutomaticRichTextBox.Lines = _context.Toolbar.CurrentVehicle.CommLink.GetAutomaticUnsupportedCommands().ToArray();

            _rememberUnsupportedCommandsCheckbox.Checked = _context.Toolbar.CurrentVehicle.CommLink.GetRememberAutomaticUnsupportedCommands();

            _freezeHeadersCheckbox.Checked = _context.Toolbar.CurrentVehicle.CommLink.GetFreezeHeaders();

            _disableMode09Checkbox.Checked = _context.Toolbar.CurrentVehicle.CommLink.GetDisableMode09();

            _disableJ1850SafeModeCheckbox.Checked = _context.Toolbar.SettingsFile.DisableJ1850SafeModeDangerouslyCanCauseDamageToTheProgrammingPods;

            _tryNonOBD2ProtocolsCheckbox.Checked = _context.Toolbar.CurrentVehicle.CommLink.GetTryNonOBD2Protocols();

            _initializing = false;
        }

        #endregion

        /// <summary>
        /// Updates this <see cref="AdvancedCommunicationPanel"/>'s text.
        /// </summary>
        public void ApplyResourceStrings()
        {
            _tabPageWiredEndpoint.Text = WelmeBex.Resources.General.Strings.InterfaceInitializationText;
            _remindersLabel.Text = WelmeBex.Resources.General.Strings.RememberUnsupportedCommandsHelpText;
            _rememberUnsupportedCommandsCheckbox.Text = WelmeBex.Resources.General.Strings.RememberUnsupportedCommandsText;
            _tabPageUnsupportedCommands.Text = WelmeBex.Resources.General.Strings.UnsupportedCommandsText;
            _advancedTabPage.Text = WelmeBex.Resources.General.Strings.GeneralText;
            _wiredEndpointFlushStateInitializationLabel.Text = WelmeBex.Resources.General.Strings.InterfaceInitializationHelpText;
            _freezeHeadersCheckbox.Text = WelmeBex.Resources.General.Strings.FreezeHeadersText;
            _freezeHeadersHelpTextLabel.Text = WelmeBex.Resources.General.Strings.FreezeHeadersDescriptionText;
            _disableMode09Checkbox.Text = WelmeBex.Resources.General.Strings.DisableMode09Text;
            _disableJ1850SafeModeCheckbox.Text = WelmeBex.Resources.General.Strings.DisableJ1850SafeModeText;
            _disableJ1850SafeModeWarningLabel.Text = WelmeBex.Resources.General.Strings.DisableJ1850SafeModeHelpText;
            _tryNonOBD2ProtocolsCheckbox.Text = WelmeBex.Resources.General.Strings.TryNonOBD2ProtocolsCaption;
            _tryNonOBD2ProtocolsWarningLabel.Text = WelmeBex.Resources.General.Strings.TryNonOBD2ProtocolsDescriptionText;
        }

        #region Save

        /// <summary>
        /// Saves the given communication options to the settings.
        /// </summary>
        public void SaveSettings()
        {
            _context.Toolbar.CurrentVehicle.CommLink.GetUserEnteredUnsupportedCommands().Clear();
            string[] lines = _unsupportedCommandsUserEnteredRichTextBox.Lines;
            if (lines != null && lines.Length != 0)
            {
                _context.Toolbar.CurrentVehicle.CommLink.GetUserEnteredUnsupportedCommands().AddRange(lines);
            }

            _context.Toolbar.CurrentVehicle.CommLink.GetAutomaticUnsupportedCommands().Clear();
            lines = _unsupportedCommandsAutomaticRichTextBox.Lines;
            if (lines != null && lines.Length != 0)
            {
                _context.Toolbar.CurrentVehicle.CommLink.GetAutomaticUnsupportedCommands().AddRange(lines);
            }

            _context.Toolbar.CurrentVehicle.CommLink.SetRememberAutomaticUnsupportedCommands(_rememberUnsupportedCommandsCheckbox.Checked);
            _context.Toolbar.CurrentVehicle.CommLink.SetFreezeHeaders(_freezeHeadersCheckbox.Checked);
            _context.Toolbar.CurrentVehicle.CommLink.SetDisableMode09(_disableMode09Checkbox.Checked);
            _context.Toolbar.SettingsFile.DisableJ1850SafeModeDangerouslyCanCauseDamageToTheProgrammingPods = _disableJ1850SafeModeCheckbox.Checked;
            _context.Obd.GetInterface().SetDisableJ1850SafeMode(_context.Toolbar.SettingsFile.DisableJ1850SafeModeDangerouslyCanCauseDamageToTheProgrammingPods);
            _context.Toolbar.CurrentVehicle.CommLink.SetTryNonOBD2Protocols(_tryNonOBD2ProtocolsCheckbox.Checked);
        }

        #endregion

        /// <summary>
        /// Displays a warning if <see cref="_disableJ1850SafeModeCheckbox"/> is checked.
        /// </summary>
        private void DisableJ1850SafeModeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (_disableJ1850SafeModeCheckbox.Checked == true && _initializing == false)
                {
                    if (MessageBox.Show(this, WelmeBex.Resources.General.Strings.DisableJ1850SafeModeYesNoWarningPrompt, WelmeBex.Resources.General.Strings.WarningCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    {
                        _disableJ1850SafeModeCheckbox.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _context.ErrorBanner.DisplayError(ex);
            }
        }

        #region IHasIcon Members

        /// <summary>
        /// Gets the icon for this <see cref="AdvancedCommunicationPanel"/>.
        /// </summary>
        public Icon Icon
        {
            get { return null; }
        }

        #endregion

        #region IHasTitleText Members

        /// <summary>
        /// Gets the title text of this <see cref="AdvancedCommunicationPanel"/>.
        /// </summary>
        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.AdvancedCommunicationSettingsCaption; }
        }

        #endregion

        #region Designer

        private IContainer components;
        private TabControl _tabControl;
        private TabPage _tabPageWiredEndpoint;
        private TabPage _tabPageUnsupportedCommands;
        private TableLayoutPanel _interfaceInitializationTableLayoutPanel;
        private TextBox _unsupportedCommandsUserEnteredRichTextBox;
        private Label _wiredEndpointFlushStateInitializationLabel;
        private TableLayoutPanel _unsupportedCommandsTableLayoutPanel;
        private CheckBox _rememberUnsupportedCommandsCheckbox;
        private Label _remindersLabel;
        private TextBox _unsupportedCommandsAutomaticRichTextBox;
        private TabPage _advancedTabPage;
        private FlowLayoutPanel _generalFlowLayoutPanel;
        private CheckBox _freezeHeadersCheckbox;
        private GroupBox _generalGroupBox;
        private Label _freezeHeadersHelpTextLabel;
        private CheckBox _disableMode09Checkbox;
        private CheckBox _disableJ1850SafeModeCheckbox;
        private Label _disableJ1850SafeModeWarningLabel;
        private CheckBox _tryNonOBD2ProtocolsCheckbox;
        private Label _tryNonOBD2ProtocolsWarningLabel;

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
            _tabControl = new TabControl();
            _tabPageWiredEndpoint = new TabPage();
            _interfaceInitializationTableLayoutPanel = new TableLayoutPanel();
            _unsupportedCommandsUserEnteredRichTextBox = new TextBox();
            _wiredEndpointFlushStateInitializationLabel = new Label();
            _tabPageUnsupportedCommands = new TabPage();
            _unsupportedCommandsTableLayoutPanel = new TableLayoutPanel();
            _disableMode09Checkbox = new CheckBox();
            _unsupportedCommandsAutomaticRichTextBox = new TextBox();
            _remindersLabel = new Label();
            _rememberUnsupportedCommandsCheckbox = new CheckBox();
            _advancedTabPage = new TabPage();
            _generalGroupBox = new GroupBox();
            _generalFlowLayoutPanel = new FlowLayoutPanel();
            _freezeHeadersCheckbox = new CheckBox();
            _freezeHeadersHelpTextLabel = new Label();
            _disableJ1850SafeModeCheckbox = new CheckBox();
            _disableJ1850SafeModeWarningLabel = new Label();
            _tryNonOBD2ProtocolsCheckbox = new CheckBox();
            _tryNonOBD2ProtocolsWarningLabel = new Label();
            _tabControl.SuspendLayout();
            _tabPageWiredEndpoint.SuspendLayout();
            _interfaceInitializationTableLayoutPanel.SuspendLayout();
            _tabPageUnsupportedCommands.SuspendLayout();
            _unsupportedCommandsTableLayoutPanel.SuspendLayout();
            _advancedTabPage.SuspendLayout();
            _generalGroupBox.SuspendLayout();
            _generalFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            _tabControl.Controls.Add(_tabPageWiredEndpoint);
            _tabControl.Controls.Add(_tabPageUnsupportedCommands);
            _tabControl.Controls.Add(_advancedTabPage);
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.Location = new Point(0, 0);
            _tabControl.Name = PayloadLoader.TabControlName();
            _tabControl.SelectedIndex = 0;
            _tabControl.Size = new Size(357, 292);
            _tabControl.TabIndex = 0;
            // 
            // _tabPageWiredEndpoint
            // 
            _tabPageWiredEndpoint.Controls.Add(_interfaceInitializationTableLayoutPanel);
            _tabPageWiredEndpoint.Location = new Point(4, 22);
            _tabPageWiredEndpoint.Name = PayloadLoader.InterfaceInitializationTabPageName();
            _tabPageWiredEndpoint.Padding = new Padding(3);
            _tabPageWiredEndpoint.Size = new Size(349, 266);
            _tabPageWiredEndpoint.TabIndex = 0;
            _tabPageWiredEndpoint.Text = PayloadLoader.InterfaceInitializationTabPageText();
            _tabPageWiredEndpoint.UseVisualStyleBackColor = true;
            // 
            // _interfaceInitializationTableLayoutPanel
            // 
            _interfaceInitializationTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            _interfaceInitializationTableLayoutPanel.ColumnCount = 1;
            _interfaceInitializationTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _interfaceInitializationTableLayoutPanel.Controls.Add(_unsupportedCommandsUserEnteredRichTextBox, 0, 1);
            _interfaceInitializationTableLayoutPanel.Controls.Add(_wiredEndpointFlushStateInitializationLabel, 0, 0);
            _interfaceInitializationTableLayoutPanel.Dock = DockStyle.Fill;
            _interfaceInitializationTableLayoutPanel.Location = new Point(3, 3);
            _interfaceInitializationTableLayoutPanel.Name = PayloadLoader.InterfaceInitializationTableLayoutPanelName();
            _interfaceInitializationTableLayoutPanel.RowCount = 2;
            _interfaceInitializationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 24.27983F));
            _interfaceInitializationTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 75.72016F));
            _interfaceInitializationTableLayoutPanel.Size = new Size(343, 260);
            _interfaceInitializationTableLayoutPanel.TabIndex = 0;
            // 
            // _unsupportedCommandsUserEnteredRichTextBox
            // 
            _unsupportedCommandsUserEnteredRichTextBox.Dock = DockStyle.Fill;
            _unsupportedCommandsUserEnteredRichTextBox.Location = new Point(4, 67);
            _unsupportedCommandsUserEnteredRichTextBox.Multiline = true;
            _unsupportedCommandsUserEnteredRichTextBox.Name = PayloadLoader.InitializationCommandsTextBoxName();
            _unsupportedCommandsUserEnteredRichTextBox.Size = new Size(335, 189);
            _unsupportedCommandsUserEnteredRichTextBox.TabIndex = 0;
            // 
            // _wiredEndpointFlushStateInitializationLabel
            // 
            _wiredEndpointFlushStateInitializationLabel.AutoSize = true;
            _wiredEndpointFlushStateInitializationLabel.Dock = DockStyle.Fill;
            _wiredEndpointFlushStateInitializationLabel.Location = new Point(4, 1);
            _wiredEndpointFlushStateInitializationLabel.Name = PayloadLoader.InterfaceInitializationLabelName();
            _wiredEndpointFlushStateInitializationLabel.Size = new Size(335, 62);
            _wiredEndpointFlushStateInitializationLabel.TabIndex = 1;
            _wiredEndpointFlushStateInitializationLabel.Text = PayloadLoader.InterfaceInitializationLabelText();
            _wiredEndpointFlushStateInitializationLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _tabPageUnsupportedCommands
            // 
            _tabPageUnsupportedCommands.Controls.Add(_unsupportedCommandsTableLayoutPanel);
            _tabPageUnsupportedCommands.Location = new Point(4, 22);
            _tabPageUnsupportedCommands.Name = PayloadLoader.UnsupportedCommandsTabPageName();
            _tabPageUnsupportedCommands.Padding = new Padding(3);
            _tabPageUnsupportedCommands.Size = new Size(349, 266);
            _tabPageUnsupportedCommands.TabIndex = 1;
            _tabPageUnsupportedCommands.Text = PayloadLoader.UnsupportedCommandsTabPageText();
            _tabPageUnsupportedCommands.UseVisualStyleBackColor = true;
            // 
            // _unsupportedCommandsTableLayoutPanel
            // 
            _unsupportedCommandsTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            _unsupportedCommandsTableLayoutPanel.ColumnCount = 1;
            _unsupportedCommandsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _unsupportedCommandsTableLayoutPanel.Controls.Add(_disableMode09Checkbox, 0, 0);
            _unsupportedCommandsTableLayoutPanel.Controls.Add(_unsupportedCommandsAutomaticRichTextBox, 0, 3);
            _unsupportedCommandsTableLayoutPanel.Controls.Add(_remindersLabel, 0, 2);
            _unsupportedCommandsTableLayoutPanel.Controls.Add(_rememberUnsupportedCommandsCheckbox, 0, 1);
            _unsupportedCommandsTableLayoutPanel.Dock = DockStyle.Fill;
            _unsupportedCommandsTableLayoutPanel.Location = new Point(3, 3);
            _unsupportedCommandsTableLayoutPanel.Name = PayloadLoader.UnsupportedCommandsTableLayoutPanelName();
            _unsupportedCommandsTableLayoutPanel.RowCount = 4;
            _unsupportedCommandsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            _unsupportedCommandsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            _unsupportedCommandsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 26.8544F));
            _unsupportedCommandsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 73.1456F));
            _unsupportedCommandsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _unsupportedCommandsTableLayoutPanel.Size = new Size(343, 260);
            _unsupportedCommandsTableLayoutPanel.TabIndex = 0;
            // 
            // _disableMode09Checkbox
            // 
            _disableMode09Checkbox.AutoSize = true;
            _disableMode09Checkbox.Dock = DockStyle.Left;
            _disableMode09Checkbox.Font = new Font(PayloadLoader.DefaultFontName(), 8.25F, FontStyle.Bold);
            _disableMode09Checkbox.Location = new Point(4, 4);
            _disableMode09Checkbox.Name = PayloadLoader.DisableMode09CheckBoxName();
            _disableMode09Checkbox.Size = new Size(121, 20);
            _disableMode09Checkbox.TabIndex = 4;
            _disableMode09Checkbox.Text = PayloadLoader.DisableMode09CheckBoxText();
            _disableMode09Checkbox.UseVisualStyleBackColor = true;
            // 
            // _unsupportedCommandsAutomaticRichTextBox
            // 
            _unsupportedCommandsAutomaticRichTextBox.Dock = DockStyle.Fill;
            _unsupportedCommandsAutomaticRichTextBox.Location = new Point(4, 113);
            _unsupportedCommandsAutomaticRichTextBox.Multiline = true;
            _unsupportedCommandsAutomaticRichTextBox.Name = PayloadLoader.UnsupportedCommandsTextBoxName();
            _unsupportedCommandsAutomaticRichTextBox.Size = new Size(335, 143);
            _unsupportedCommandsAutomaticRichTextBox.TabIndex = 3;
            // 
            // _remindersLabel
            // 
            _remindersLabel.AutoSize = true;
            _remindersLabel.Dock = DockStyle.Fill;
            _remindersLabel.Location = new Point(4, 55);
            _remindersLabel.Name = PayloadLoader.RememberUnsupportedCommandsLabelName();
            _remindersLabel.Size = new Size(335, 54);
            _remindersLabel.TabIndex = 2;
            _remindersLabel.Text = PayloadLoader.RememberUnsupportedCommandsLabelText();
            _remindersLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _rememberUnsupportedCommandsCheckbox
            // 
            _rememberUnsupportedCommandsCheckbox.AutoSize = true;
            _rememberUnsupportedCommandsCheckbox.Dock = DockStyle.Left;
            _rememberUnsupportedCommandsCheckbox.Font = new Font(PayloadLoader.DefaultFontName(), 8.25F, FontStyle.Bold);
            _rememberUnsupportedCommandsCheckbox.Location = new Point(4, 31);
            _rememberUnsupportedCommandsCheckbox.Name = PayloadLoader.RememberUnsupportedCommandsCheckBoxName();
            _rememberUnsupportedCommandsCheckbox.Size = new Size(225, 20);
            _rememberUnsupportedCommandsCheckbox.TabIndex = 0;
            _rememberUnsupportedCommandsCheckbox.Text = PayloadLoader.RememberUnsupportedCommandsCheckBoxText();
            _rememberUnsupportedCommandsCheckbox.UseVisualStyleBackColor = true;
            // 
            // _advancedTabPage
            // 
            _advancedTabPage.Controls.Add(_generalGroupBox);
            _advancedTabPage.Location = new Point(4, 22);
            _advancedTabPage.Name = PayloadLoader.GeneralTabPageName();
            _advancedTabPage.Size = new Size(349, 266);
            _advancedTabPage.TabIndex = 2;
            _advancedTabPage.Text = PayloadLoader.GeneralTabPageText();
            _advancedTabPage.UseVisualStyleBackColor = true;
            // 
            // _generalGroupBox
            // 
            _generalGroupBox.Controls.Add(_generalFlowLayoutPanel);
            _generalGroupBox.Dock = DockStyle.Fill;
            _generalGroupBox.Location = new Point(0, 0);
            _generalGroupBox.Name = PayloadLoader.GeneralGroupBoxName();
            _generalGroupBox.Size = new Size(349, 266);
            _generalGroupBox.TabIndex = 1;
            _generalGroupBox.TabStop = false;
            // 
            // _generalFlowLayoutPanel
            // 
            _generalFlowLayoutPanel.Controls.Add(_freezeHeadersCheckbox);
            _generalFlowLayoutPanel.Controls.Add(_freezeHeadersHelpTextLabel);
            _generalFlowLayoutPanel.Controls.Add(_disableJ1850SafeModeCheckbox);
            _generalFlowLayoutPanel.Controls.Add(_disableJ1850SafeModeWarningLabel);
            _generalFlowLayoutPanel.Controls.Add(_tryNonOBD2ProtocolsCheckbox);
            _generalFlowLayoutPanel.Controls.Add(_tryNonOBD2ProtocolsWarningLabel);
            _generalFlowLayoutPanel.Dock = DockStyle.Fill;
            _generalFlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            _generalFlowLayoutPanel.Location = new Point(3, 16);
            _generalFlowLayoutPanel.Name = PayloadLoader.FlowLayoutPanelName();
            _generalFlowLayoutPanel.Padding = new Padding(6, 6, 0, 0);
            _generalFlowLayoutPanel.Size = new Size(343, 247);
            _generalFlowLayoutPanel.TabIndex = 0;
            // 
            // _freezeHeadersCheckbox
            // 
            _freezeHeadersCheckbox.AutoSize = true;
            _freezeHeadersCheckbox.Font = new Font(PayloadLoader.DefaultFontName(), 8.25F, FontStyle.Bold);
            _freezeHeadersCheckbox.Location = new Point(9, 9);
            _freezeHeadersCheckbox.Name = PayloadLoader.FreezeHeadersCheckBoxName();
            _freezeHeadersCheckbox.Size = new Size(115, 17);
            _freezeHeadersCheckbox.TabIndex = 0;
            _freezeHeadersCheckbox.Text = PayloadLoader.FreezeHeadersCheckBoxText();
            _freezeHeadersCheckbox.UseVisualStyleBackColor = true;
            // 
            // _freezeHeadersHelpTextLabel
            // 
            _freezeHeadersHelpTextLabel.AutoSize = true;
            _freezeHeadersHelpTextLabel.Location = new Point(9, 29);
            _freezeHeadersHelpTextLabel.Name = PayloadLoader.FreezeHeadersLabelName();
            _freezeHeadersHelpTextLabel.Padding = new Padding(16, 0, 0, 0);
            _freezeHeadersHelpTextLabel.Size = new Size(288, 13);
            _freezeHeadersHelpTextLabel.TabIndex = 1;
            _freezeHeadersHelpTextLabel.Text = PayloadLoader.FreezeHeadersLabelText();
            // 
            // _disableJ1850SafeModeCheckbox
            // 
            _disableJ1850SafeModeCheckbox.AutoSize = true;
            _disableJ1850SafeModeCheckbox.Font = new Font(PayloadLoader.DefaultFontName(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _disableJ1850SafeModeCheckbox.Location = new Point(9, 54);
            _disableJ1850SafeModeCheckbox.Margin = new Padding(3, 12, 3, 3);
            _disableJ1850SafeModeCheckbox.Name = PayloadLoader.DisableJ1850SafeModeCheckBoxName();
            _disableJ1850SafeModeCheckbox.Size = new Size(171, 17);
            _disableJ1850SafeModeCheckbox.TabIndex = 2;
            _disableJ1850SafeModeCheckbox.Text = PayloadLoader.DisableJ1850SafeModeCheckBoxText();
            _disableJ1850SafeModeCheckbox.UseVisualStyleBackColor = true;
            _disableJ1850SafeModeCheckbox.CheckedChanged += new EventHandler(DisableJ1850SafeModeCheckbox_CheckedChanged);
            // 
            // _disableJ1850SafeModeWarningLabel
            // 
            _disableJ1850SafeModeWarningLabel.AutoSize = true;
            _disableJ1850SafeModeWarningLabel.Location = new Point(9, 74);
            _disableJ1850SafeModeWarningLabel.Name = PayloadLoader.DisableJ1850SafeModeLabelName();
            _disableJ1850SafeModeWarningLabel.Padding = new Padding(16, 0, 0, 0);
            _disableJ1850SafeModeWarningLabel.Size = new Size(323, 39);
            _disableJ1850SafeModeWarningLabel.TabIndex = 3;
            _disableJ1850SafeModeWarningLabel.Text = PayloadLoader.DisableJ1850SafeModeLabelText();
            // 
            // _tryNonOBD2ProtocolsCheckbox
            // 
            _tryNonOBD2ProtocolsCheckbox.AutoSize = true;
            _tryNonOBD2ProtocolsCheckbox.Font = new Font(PayloadLoader.DefaultFontName(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _tryNonOBD2ProtocolsCheckbox.Location = new Point(9, 125);
            _tryNonOBD2ProtocolsCheckbox.Margin = new Padding(3, 12, 3, 3);
            _tryNonOBD2ProtocolsCheckbox.Name = PayloadLoader.TryNonOBD2ProtocolsCheckBoxName();
            _tryNonOBD2ProtocolsCheckbox.Size = new Size(224, 17);
            _tryNonOBD2ProtocolsCheckbox.TabIndex = 4;
            _tryNonOBD2ProtocolsCheckbox.Text = PayloadLoader.TryNonOBD2ProtocolsCheckBoxText();
            _tryNonOBD2ProtocolsCheckbox.UseVisualStyleBackColor = true;
            // 
            // _tryNonOBD2ProtocolsWarningLabel
            // 
            _tryNonOBD2ProtocolsWarningLabel.AutoSize = true;
            _tryNonOBD2ProtocolsWarningLabel.Location = new Point(9, 145);
            _tryNonOBD2ProtocolsWarningLabel.Name = PayloadLoader.TryNonOBD2ProtocolsLabelName();
            _tryNonOBD2ProtocolsWarningLabel.Padding = new Padding(16, 0, 0, 0);
            _tryNonOBD2ProtocolsWarningLabel.Size = new Size(322, 26);
            _tryNonOBD2ProtocolsWarningLabel.TabIndex = 5;
            _tryNonOBD2ProtocolsWarningLabel.Text = PayloadLoader.TryNonOBD2ProtocolsLabelText();
            // 
            // AdvancedCommunicationPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(_tabControl);
            this.Name = PayloadLoader.AdvancedCommunicationPanelName();
            this.Size = new Size(357, 292);
            _tabControl.ResumeLayout(false);
            _tabPageWiredEndpoint.ResumeLayout(false);
            _interfaceInitializationTableLayoutPanel.ResumeLayout(false);
            _interfaceInitializationTableLayoutPanel.PerformLayout();
            _tabPageUnsupportedCommands.ResumeLayout(false);
            _unsupportedCommandsTableLayoutPanel.ResumeLayout(false);
            _unsupportedCommandsTableLayoutPanel.PerformLayout();
            _advancedTabPage.ResumeLayout(false);
            _generalGroupBox.ResumeLayout(false);
            _generalFlowLayoutPanel.ResumeLayout(false);
            _generalFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
