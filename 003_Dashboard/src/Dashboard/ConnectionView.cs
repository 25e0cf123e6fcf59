/*
 * Hosts the connection toolbar and swaps the device settings panel under the communication-type
 * combo box. The constructor fills the combo box, and BindContext must then run before the
 * handlers: it stores the context, subscribes to status, link and playback events, and shows the
 * panel for the saved type. ToggleCommPageBasedOnType swaps panels, writes the chosen type back to
 * preferences and moves the settings-change subscription to the panel it shows. Status, link,
 * playback and settings events go through UiDispatcher.InvokeOnUi before they touch any control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using App;
using App.Devices;
using App.Localization;
using Core;
using Dispatch;
using HostEvents;

namespace Dashboard
{
    public partial class ConnectionView : System.Windows.Forms.UserControl, WelmeBex.Resources.IApplyResources
    {
        public ConnectionView()
        {
            // Runs before ApplyResourceStrings, so the localized texts replace the Text values set
            // during layout for the six items ApplyResourceStrings covers.
            this.InitializeComponent();
            this.ApplyResourceStrings();
            // Nothing is connected yet; the status callback enables this button only once the
            // state is Connected.
            this.toolStripDisconnectButton.Enabled = false;
            this.commTypeComboBox.BeginUpdate();
            try
            {
                // The order here is the order of the combo box items, so a SelectedIndex can be
                // used straight as an index into this array.
                _commTypes = new[]{ PowerCycleState.COM_CAN_500kb,
                            PowerCycleState.STN_USB,
                            PowerCycleState.J2534_API,
                            PowerCycleState.STN_WiFi,};

                this.commTypeComboBox.Items.Clear();
                this.commTypeComboBox.Items.AddRange(_commTypes.Select(c => ValueFormatter.FormatEnum(c)).ToArray());
            }
            finally
            {
                this.commTypeComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Order matters: SelectionModel and Preferences must be set before
        /// ToggleCommPageBasedOnType, which reads _selectionModel's connection and, for J2534_API,
        /// _preferences.General.Names.
        /// </summary>
        public void BindContext(IAppContext appContext)
        {
            _appContext = appContext;

            this._pidMonitor = appContext.PidMonitor;
            SelectionModel = appContext.Obd;
            Preferences = appContext.Toolbar;
            _display = appContext.ErrorBanner;

            _protVoltsControl.Bind(appContext);

            // Passing true means a saved COM_CAN_500kb type with no FTDI driver falls back
            // silently to J2534_API at start-up instead of showing a message box.
            ToggleCommPageBasedOnType(appContext.Toolbar.General.Level, true);

            this._pidMonitor.Playback.StateChanged += new EventHandler<StateEventArgs>(HostState_Changed);
        }
        public void ApplyResourceStrings()
        {
            this.commTypeGroupBox.Text = WelmeBex.Resources.General.Strings.CommunicationTypeText;
            this.toolStripConnectButton.Text = WelmeBex.Resources.General.Strings.ConnectText;
            this.toolStripDisconnectButton.Text = WelmeBex.Resources.General.Strings.DisconnectText;
            this.toolStripAutoDectectButton.Text = WelmeBex.Resources.General.Strings.AutoDetectText;
            this.autoConnectCheckBox.Text = WelmeBex.Resources.General.Strings.ConnectOnStartupText;
            this.settingsButton.Text = WelmeBex.Resources.General.Strings.AdvancedText;
        }
        private void Connect()
        {
            global::ScanTool.Connection.ConnectionManager.Instance.ShowProgressDialog(this, false, false, null);
        }
        private void UpdateAutoConnect()
        {
            // Setting Checked in code does not write back to preferences, because the handler that
            // does that is wired to Click rather than CheckedChanged, so the image has to be
            // refreshed here by hand.
            this.autoConnectCheckBox.Checked = this._preferences.Editor.AutoConnect;
            SetAutoConnectCheckboxImage();
        }
        private void HandleUnexpectedException(Exception exception)
        {
            _display.DisplayError(exception);
        }
        private void SetAutoConnectCheckboxImage()
        {
            if (autoConnectCheckBox.Checked)
            {
                autoConnectCheckBox.Image = Images.BitmapImage011;
            }
            else
            {
                autoConnectCheckBox.Image = Images.BitmapImage165;
            }
        }
        /// <summary>
        /// Shows the panel for commType and syncs the combo box, preferences and toolbar. If
        /// COM_CAN_500kb is asked for without the FTDI driver, ignoreOBDDetect true switches to
        /// J2534_API, while false shows a message and keeps COM_CAN_500kb. Example: binding with a
        /// saved COM_CAN_500kb and no driver selects index 2, J2534_API, and stores that.
        /// </summary>
        private void ToggleCommPageBasedOnType(PowerCycleState commType, bool ignoreOBDDetect)
        {
            if (commType == PowerCycleState.COM_CAN_500kb && !_appContext.Obd.IsFtdiDriverAvailable())
            {
                if (ignoreOBDDetect)
                {
                    commType = PowerCycleState.J2534_API;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this,
                        PayloadLoader.ReadText20072Len378(),
                        PayloadLoader.ReadText12116Len32(),
                        System.Windows.Forms.MessageBoxButtons.OK);
                }
            }

            // Setting SelectedIndex raises SelectedIndexChanged, and without this flag the handler
            // would call back into this method in the middle of the switch.
            _ignoreCommTypeChangeEvent = true;

            try
            {
                // If commType is not in _commTypes, such as SAE_J1850_VPW, the combo box keeps its
                // previous selection.
                for (int i = 0; i < _commTypes.Length; i++)
                {
                    if (_commTypes[i] == commType)
                    {
                        commTypeComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            finally
            {
                _ignoreCommTypeChangeEvent = false;
            }

            // Written after any fallback, so preferences hold the type that is actually shown.
            _appContext.Toolbar.General.Level = commType;

            // Auto-Detect is offered only for J2534_API and only while no link is open.
            toolStripAutoDectectButton.Enabled = commType == PowerCycleState.J2534_API && !_selectionModel.GetConnection().IsLinkOpen();

            if (_deviceSettingsControl != null)
            {
                // The old panel is unsubscribed before a new one is chosen, so reselecting the
                // same type does not leave a handler attached twice.
                _deviceSettingsControl.StateChanged -= _deviceSettingsControl_DeviceConfigChanged;
            }

            deviceSettingsPanel.Controls.Clear();

            switch (commType)
            {
                case PowerCycleState.J2534_API:
                    // Each panel is created and attached once, then reused on later switches. The
                    // J2534 settings are assigned only on creation; the Auto-Detect handler
                    // refreshes them itself.
                    if (_j2534Control == null)
                    {
                        _j2534Control = new BaudRatePanel();
                        _j2534Control.Attach(_appContext);

                        _j2534Control.Settings = _preferences.General.Names;
                    }
                    _j2534Control.Dock = DockStyle.Fill;
                    deviceSettingsPanel.Controls.Add(_j2534Control);

                    _deviceSettingsControl = _j2534Control as IStateNotifier;
                    break;
                case PowerCycleState.STN_WiFi:
                    if (_wifiControl == null)
                    {
                        _wifiControl = new TcpIpSettingsControl();
                    }
                    // Read each time it is shown, so an address found by Auto-Detect shows.
                    _wifiControl.LoadSettings(_appContext);

                    _wifiControl.Dock = DockStyle.Fill;
                    deviceSettingsPanel.Controls.Add(_wifiControl);

                    _deviceSettingsControl = _wifiControl as IStateNotifier;
                    break;
                case PowerCycleState.STN_USB:
                    if (_usbControl == null)
                    {
                        _usbControl = new DeviceSelector();
                        _usbControl.AttachController(_appContext);
                    }

                    _usbControl.Dock = DockStyle.Fill;
                    deviceSettingsPanel.Controls.Add(_usbControl);

                    _deviceSettingsControl = _usbControl;
                    break;
                case PowerCycleState.COM_CAN_500kb:
                    if (_v150Control == null)
                    {
                        _v150Control = new DeviceSelectionControl();
                        _v150Control.AttachController(_appContext);
                    }

                    _v150Control.Dock = DockStyle.Fill;
                    deviceSettingsPanel.Controls.Add(_v150Control);

                    _deviceSettingsControl = _v150Control as IStateNotifier;
                    break;
                case PowerCycleState.SAE_J1850_VPW:
                    // This type has no panel, so the "view more" button is disabled below.
                    _deviceSettingsControl = null;
                    break;
            }

            _viewMoreIoLabel.Enabled = _deviceSettingsControl != null;
            if (_deviceSettingsControl != null)
            {
                // Matches the toolbar to whether the new panel is already busy before listening
                // for later changes.
                UpdateToolbarState(_deviceSettingsControl.IsActive);

                _deviceSettingsControl.StateChanged += _deviceSettingsControl_DeviceConfigChanged;
            }
        }

        private void UpdateCommTypeControlsState(bool enabled)
        {
            if (_j2534Control != null)
            {
                _j2534Control.Enabled = enabled;
            }
            if (_wifiControl != null)
            {
                _wifiControl.Enabled = enabled;
            }
            if (_v150Control != null)
            {
                _v150Control.Enabled = enabled;
            }
            if (_usbControl != null)
            {
                _usbControl.Enabled = enabled;
            }
        }

        /// <summary>
        /// A true argument means the settings panel is busy: the "view more" button, the type combo
        /// box and Connect are disabled. The settings-change handler passes its Enabled value here.
        /// </summary>
        private void UpdateToolbarState(bool active)
        {
            bool enabled = !active;
            _viewMoreIoLabel.Enabled = enabled;
            commTypeComboBox.Enabled = enabled;
            toolStripConnectButton.Enabled = enabled;
        }

        private PreferenceStore Preferences
        {
            get { return _preferences; }
            set
            {
                _preferences = value;
                if (_preferences != null)
                {
                    UpdateAutoConnect();
                }
            }
        }

        /// <summary>
        /// Only the first assignment takes effect, so the status and link handlers are subscribed
        /// once even if the setter runs again.
        /// </summary>
        private EcuSelectionModel SelectionModel
        {
            set
            {
                if (_selectionModel == null)
                {
                    _selectionModel = value;

                    _selectionModel.GetStatusSource().AddStatusHandler(new EventHandler<StatusChangedEventArgs>(_manager_Progress_CallBack));
                    _selectionModel.GetConnection().AddLinkChangedHandler(new EventHandler<DataChangedEventArgs>(_manager_GetCommsProgress));
                }
            }
        }

        private void _manager_Progress_CallBack(object sender, StatusChangedEventArgs eventArgs)
        {
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(delegate()
            {
                try
                {
                    var state = eventArgs.GetStatus();
                    // Only Disconnected counts as finished and only Connected enables Disconnect.
                    // Any other state therefore disables Connect and Disconnect alike. Example:
                    // Connected gives Connect off, Disconnect on, Advanced off.
                    bool finished = state == ConnectionStatus.Disconnected;
                    UpdateCommTypeControlsState(finished);
                    toolStripConnectButton.Enabled = finished;
                    // Auto-Detect also requires J2534_API, the same rule that
                    // ToggleCommPageBasedOnType applies.
                    toolStripAutoDectectButton.Enabled = finished && _preferences.General.Level == PowerCycleState.J2534_API;
                    commTypeComboBox.Enabled = finished;
                    _viewMoreIoLabel.Enabled = finished && _deviceSettingsControl != null;
                    toolStripDisconnectButton.Enabled = state == ConnectionStatus.Connected;
                    settingsButton.Enabled = state == ConnectionStatus.Disconnected;
                    _display.ConnectionState = state;
                }
                catch (Exception ex)
                {
                    HandleUnexpectedException(ex);
                }
            }));
        }

        private void _manager_GetCommsProgress(object sender, DataChangedEventArgs eventArgs)
        {
            // Only a link that has just connected triggers a USB device refresh.
            if (eventArgs.IsConnected)
            {
                UiDispatcher.InvokeOnUi(this, new MethodInvoker(RefreshUsbDevices));
            }
        }

        private void toolStripConnectButton_Click(object sender, EventArgs e)
        {
            try
            {
                _display.ClearError();
                Connect();
            }
            catch (OperationCanceledException)
            {
                //ignore
            }
            catch (System.Exception ex)
            {
                HandleUnexpectedException(ex);
            }
        }

        private void toolStripDisconnectButton_Click(object sender, EventArgs e)
        {
            try
            {
                _display.ClearError();
                _appContext.Status.SetMessage(PayloadLoader.eis());
                global::ScanTool.Connection.ConnectionManager.Instance.StartBackgroundConnect();
                // Disabled at once, before any status event; the status callback sets it again
                // from the state it reports.
                toolStripDisconnectButton.Enabled = false;
            }
            catch (Exception ex)
            {
                HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Wired to Click. With CheckOnClick the button toggles Checked before Click fires, so
        /// Checked here is already the new value.
        /// </summary>
        private void autoConnectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (_preferences != null)
                {
                    _preferences.Editor.AutoConnect = autoConnectCheckBox.Checked;
                }
                SetAutoConnectCheckboxImage();
            }
            catch (Exception ex)
            {
                _display.DisplayError(ex);
            }
        }

        private void toolStripAutoDectectButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel or no device found changes nothing; Yes also connects after the settings
                // are applied.
                using (var form = new Forms2.DialogHost(false))
                {
                    var dlg = new DeviceDetectionDialog(_selectionModel);
                    form.SetContent(dlg);
                    form.ControlBox = false;
                    DialogResult result = form.ShowDialog(this);

                    if (result != System.Windows.Forms.DialogResult.Cancel && dlg.Device != null)
                    {
                        object set = dlg.Device;
                        if (set is SerialAdapterSettings)
                        {
                            SerialAdapterSettings s = (SerialAdapterSettings)set;
                            // Relies on _j2534Control having been created; the button is enabled
                            // only while J2534_API is selected.
                            _preferences.General.Names.SetPortName(s.GetPortName());
                            _preferences.General.Names.SetBaudRate(s.GetBaudRate());
                            _preferences.General.Level = PowerCycleState.J2534_API;
                            _j2534Control.Settings = _preferences.General.Names;
                        }
                        else if (set is NetworkAdapterSettings)
                        {
                            NetworkAdapterSettings w = (NetworkAdapterSettings)set;
                            _preferences.General.Values = w;
                            _preferences.General.Level = PowerCycleState.STN_WiFi;
                        }

                        // Called with false so that, like a user choice, it shows the driver
                        // message rather than silently changing the type.
                        ToggleCommPageBasedOnType(_preferences.General.Level, false);

                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            Connect();
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                //ignore
            }
            catch (Exception exception)
            {
                HandleUnexpectedException(exception);
            }
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new Forms2.DialogHost())
                {
                    AdvancedCommunicationPanel dlg = new AdvancedCommunicationPanel();
                    dlg.LoadSettings(_appContext);
                    form.SetContent(dlg);
                    // With no accept button, Enter does not close the dialog; settings are saved
                    // only when the dialog returns OK.
                    form.AcceptButton = null;
                    if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        dlg.SaveSettings();
                    }
                }
            }
            catch (Exception exception)
            {
                HandleUnexpectedException(exception);
            }
        }

        private void _viewMoreIoLabel_Click(object sender, EventArgs e)
        {
            try
            {
                _display.ClearError();
                if (_deviceSettingsControl != null)
                {
                    _deviceSettingsControl.Update();
                }
            }
            catch (Exception exception)
            {
                HandleUnexpectedException(exception);
            }
        }

        private void HostState_Changed(object sender, StateEventArgs e)
        {
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(delegate()
            {
                // Connect stays disabled while playback is active or a link is open.
                toolStripConnectButton.Enabled = !e.IsActive() && !_selectionModel.GetConnection().IsLinkOpen();
            }));
        }

        private void commTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips selection changes made in code by ToggleCommPageBasedOnType.
                if (!_ignoreCommTypeChangeEvent)
                {
                    // SelectedIndex indexes _commTypes directly, which holds because the items were built
                    // from _commTypes in the same order.
                    ToggleCommPageBasedOnType(_commTypes[commTypeComboBox.SelectedIndex], false);
                }
            }
            catch (Exception exception)
            {
                HandleUnexpectedException(exception);
            }
        }

        private void _deviceSettingsControl_DeviceConfigChanged(object sender, EnabledChangedEventArgs e)
        {
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(delegate()
            {
                // e.Enabled is passed as the busy flag, so true disables the toolbar.
                UpdateToolbarState(e.Enabled);
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 95-pixel top row split 40/60 between the type group box and the protocol
        /// selector. Below it sits the device settings panel, which spans both columns and receives
        /// the type-specific controls.
        /// </summary>
        private void InitializeComponent()
        {
            toolStripContainer1 = new ToolStripContainer();
            tableLayoutPanel1 = new TableLayoutPanel();
            deviceSettingsPanel = new Panel();
            _protVoltsControl = new ProtocolSelectorControl();
            commTypeGroupBox = new GroupBox();
            commTypeComboBox = new ComboBox();
            toolStrip1 = new ToolStrip();
            toolStripConnectButton = new ToolStripButton();
            toolStripDisconnectButton = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripAutoDectectButton = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            autoConnectCheckBox = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            settingsButton = new ToolStripButton();
            _viewMoreIoLabel = new ToolStripButton();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            commTypeGroupBox.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            toolStripContainer1.ContentPanel.Controls.Add(tableLayoutPanel1);
            toolStripContainer1.ContentPanel.Size = new Size(671, 280);
            toolStripContainer1.Dock = DockStyle.Fill;
            toolStripContainer1.Location = new Point(0, 0);
            toolStripContainer1.Name = PayloadLoader.dgb();
            toolStripContainer1.Size = new Size(671, 319);
            toolStripContainer1.TabIndex = 0;
            toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip1);
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel1.Controls.Add(deviceSettingsPanel, 0, 1);
            tableLayoutPanel1.Controls.Add(_protVoltsControl, 1, 0);
            tableLayoutPanel1.Controls.Add(commTypeGroupBox, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = PayloadLoader.dgc();
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 95F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(671, 280);
            tableLayoutPanel1.TabIndex = 2;
            tableLayoutPanel1.SetColumnSpan(deviceSettingsPanel, 2);
            deviceSettingsPanel.Dock = DockStyle.Fill;
            deviceSettingsPanel.Location = new Point(0, 95);
            deviceSettingsPanel.Margin = new Padding(0);
            deviceSettingsPanel.Name = PayloadLoader.ReadText10160Len26();
            deviceSettingsPanel.Size = new Size(671, 185);
            deviceSettingsPanel.TabIndex = 2;
            _protVoltsControl.Dock = DockStyle.Fill;
            _protVoltsControl.Location = new Point(270, 0);
            _protVoltsControl.Margin = new Padding(2, 0, 0, 0);
            _protVoltsControl.Name = PayloadLoader.ReadText9532Len34();
            _protVoltsControl.SelectedProtocol = Core.Protocol.Auto;
            _protVoltsControl.Size = new Size(401, 95);
            _protVoltsControl.TabIndex = 3;
            commTypeGroupBox.Controls.Add(commTypeComboBox);
            commTypeGroupBox.Dock = DockStyle.Fill;
            commTypeGroupBox.Location = new Point(0, 0);
            commTypeGroupBox.Margin = new Padding(0, 0, 2, 0);
            commTypeGroupBox.Name = PayloadLoader.ReadText8940Len60();
            commTypeGroupBox.Padding = new Padding(0);
            commTypeGroupBox.Size = new Size(266, 95);
            commTypeGroupBox.TabIndex = 4;
            commTypeGroupBox.TabStop = false;
            commTypeGroupBox.Text = PayloadLoader.ReadText67968Len36();
            commTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            commTypeComboBox.FormattingEnabled = true;
            commTypeComboBox.Location = new Point(6, 31);
            commTypeComboBox.Name = PayloadLoader.ReadText6852Len48();
            commTypeComboBox.Size = new Size(165, 21);
            commTypeComboBox.TabIndex = 0;
            commTypeComboBox.SelectedIndexChanged += commTypeComboBox_SelectedIndexChanged;
            toolStrip1.Dock = DockStyle.None;
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripConnectButton, toolStripDisconnectButton, toolStripSeparator1, toolStripAutoDectectButton, _viewMoreIoLabel, toolStripSeparator3, autoConnectCheckBox, toolStripSeparator2, settingsButton });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = PayloadLoader.dgj();
            toolStrip1.Size = new Size(671, 39);
            toolStrip1.Stretch = true;
            toolStrip1.TabIndex = 0;
            toolStripConnectButton.Image = Images.BitmapImage020;
            toolStripConnectButton.ImageTransparentColor = Color.Magenta;
            toolStripConnectButton.Name = PayloadLoader.ReadText4358Len44();
            toolStripConnectButton.Size = new Size(88, 36);
            toolStripConnectButton.Text = PayloadLoader.eox();
            toolStripConnectButton.Click += toolStripConnectButton_Click;
            toolStripDisconnectButton.Image = Images.BitmapImage050;
            toolStripDisconnectButton.ImageTransparentColor = Color.Magenta;
            toolStripDisconnectButton.Name = PayloadLoader.ReadText4352Len50();
            toolStripDisconnectButton.Size = new Size(102, 36);
            toolStripDisconnectButton.Text = PayloadLoader.eis();
            toolStripDisconnectButton.Click += toolStripDisconnectButton_Click;
            toolStripSeparator1.Name = PayloadLoader.dgq();
            toolStripSeparator1.Size = new Size(6, 39);
            toolStripAutoDectectButton.Image = Images.BitmapImage006;
            toolStripAutoDectectButton.ImageTransparentColor = Color.Magenta;
            toolStripAutoDectectButton.Name = PayloadLoader.ReadText2556Len50();
            toolStripAutoDectectButton.Size = new Size(106, 36);
            toolStripAutoDectectButton.Text = PayloadLoader.ReadText75002Len22();
            toolStripAutoDectectButton.Click += toolStripAutoDectectButton_Click;
            toolStripSeparator3.Name = PayloadLoader.dgt();
            toolStripSeparator3.Size = new Size(6, 39);
            autoConnectCheckBox.CheckOnClick = true;
            autoConnectCheckBox.Image = Images.BitmapImage165;
            autoConnectCheckBox.ImageScaling = ToolStripItemImageScaling.None;
            autoConnectCheckBox.ImageTransparentColor = Color.Magenta;
            autoConnectCheckBox.Name = PayloadLoader.ReadText54514Len62();
            autoConnectCheckBox.Size = new Size(140, 36);
            autoConnectCheckBox.Text = PayloadLoader.ReadText58122Len36();
            autoConnectCheckBox.Click += autoConnectCheckBox_CheckedChanged;
            toolStripSeparator2.Name = PayloadLoader.dgx();
            toolStripSeparator2.Size = new Size(6, 39);
            settingsButton.Image = Images.BitmapImage005;
            settingsButton.ImageTransparentColor = Color.Magenta;
            settingsButton.Name = PayloadLoader.ReadText76072Len46();
            settingsButton.Size = new Size(96, 36);
            settingsButton.Text = PayloadLoader.ReadText10580Len16();
            settingsButton.Click += settingsButton_Click;
            _viewMoreIoLabel.Image = Images.BitmapImage140;
            _viewMoreIoLabel.ImageTransparentColor = Color.Magenta;
            _viewMoreIoLabel.Name = PayloadLoader.dgr();
            _viewMoreIoLabel.Size = new Size(82, 36);
            _viewMoreIoLabel.Text = PayloadLoader.dgs();
            _viewMoreIoLabel.Click += _viewMoreIoLabel_Click;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(toolStripContainer1);
            Name = PayloadLoader.ReadText74132Len28();
            Size = new Size(671, 319);
            toolStripContainer1.ContentPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.PerformLayout();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            commTypeGroupBox.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);

        }

        /// <summary>
        /// Refreshes only when USB is the selected type and its panel already exists; otherwise a
        /// new connection does nothing here.
        /// </summary>
        private void RefreshUsbDevices()
        {
            try
            {
                if (_appContext.Toolbar.General.Level == PowerCycleState.STN_USB && _usbControl != null)
                {
                    _usbControl.RefreshBindingsAsync();
                }
            }
            catch (Exception exception)
            {
                HandleUnexpectedException(exception);
            }
        }

        private IErrorBanner _display;
        /// <summary>
        /// Holds the selectable types in combo box order; SAE_J1850_VPW is not among them.
        /// </summary>
        private PowerCycleState[] _commTypes;
        private EcuSelectionModel _selectionModel;
        private HostEvents.IPidMonitor _pidMonitor;
        private IAppContext _appContext;
        private BaudRatePanel _j2534Control;
        private TcpIpSettingsControl _wifiControl;
        private DeviceSelectionControl _v150Control;
        private DeviceSelector _usbControl;
        /// <summary>
        /// Notifier of the panel now shown, or null for SAE_J1850_VPW. It is the only panel whose
        /// settings-change event is subscribed.
        /// </summary>
        private IStateNotifier _deviceSettingsControl;
        private PreferenceStore _preferences;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel deviceSettingsPanel;
        private ProtocolSelectorControl _protVoltsControl;
        private System.Windows.Forms.GroupBox commTypeGroupBox;
        private System.Windows.Forms.ComboBox commTypeComboBox;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripConnectButton;
        private System.Windows.Forms.ToolStripButton toolStripDisconnectButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripAutoDectectButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton autoConnectCheckBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton settingsButton;
        /// <summary>
        /// True only while ToggleCommPageBasedOnType sets SelectedIndex; reset in a finally block.
        /// </summary>
        private bool _ignoreCommTypeChangeEvent;
        private ToolStripButton _viewMoreIoLabel;
    }
}
