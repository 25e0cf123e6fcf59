/*
 * Gives a terminal page where commands are typed or replayed from a file and sent over the OBD
 * link through SendTerminalCommand. Each command and its response is appended to a read-only
 * output box. Sending runs on a background thread through UiDispatcher.RunInBackground, with the
 * send controls disabled. Results are marshalled back with InvokeOnUi, and the controls are then
 * re-enabled from the link's current state. Attach must run before any send, play, pause or error
 * display, because those paths use the stored application context. Link-state, pause-state and
 * licence events keep the control states and the module selector in step.
 */
using Api;
using App;
using App.Localization;
using Core;
using Dispatch;
using HostEvents;
using WelmeBex.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Strings = WelmeBex.Resources.General.Strings;

namespace Dashboard
{
    public class TerminalView : UserControl, IConfigurable, IApplyResources
    {
        /// <summary>
        /// Null until Attach stores it. Every handler that sends, pauses or reports an error
        /// dereferences it.
        /// </summary>
        private IAppContext _appContext;

        /// <summary>
        /// First entry of the module combo. ProcessWriteCommand treats it as no module and passes
        /// null.
        /// </summary>
        static readonly string _defaultModuleText = PayloadLoader.ReadText394Len14();

        IContainer components = null;

        private RichTextBox _richTextBoxOutput;
        private ToolStripContainer toolStripContainer2;
        private ToolStrip toolStrip;
        private ToolStripButton _toolStripButtonSend;
        private ToolStripTextBox _toolStripTextBoxWriteCommand;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton _toolStripButtonClear;
        private ToolStripButton _toolStripButtonSave;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton _toolStripButtonPause;
        private ToolStripButton _toolStripButtonPlayFile;
        private OpenFileDialog _openFileDialog;
        private ToolStripSeparator _toolStripSeparatorModuleHeader;
        private ToolStripLabel _toolStripLabelModuleText;
        private ToolStripComboBox _toolStripComboBoxConnectedOBDModule;
        private TableLayoutPanel blankspace;
        private TableLayoutPanel warning;
        private PictureBox blank;
        private Label warningword;

        /// <summary>
        /// Constructor
        /// </summary>
        public TerminalView()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer texts.
            ApplyResourceStrings();
            // Save stays disabled until some output exists. Pause and its separator stay hidden.
            _toolStripButtonSave.Enabled = false;
            _toolStripButtonPause.Visible = false;
            toolStripSeparator2.Visible = false;
        }

        /// <summary>
        /// Attaches the terminal to the application context
        /// </summary>
        public void Attach(IAppContext controlTab)
        {
            _appContext = controlTab;
            // Controls are set from the link's state now, and the handler added next keeps them
            // updated on later link changes.
            EnableControls(_appContext.Obd.GetConnection().IsLinkOpen());
            _appContext.Obd.GetConnection().AddLinkChangedHandler(Serial_MessageReceived);
            _appContext.PidMonitor.AddPauseChangedHandler(OnUpdateToPlayFile);
            InitializeModule();
            ApiClient.IsTrial.StateChanged += License_StateChanged;

        }

        private void InitializeModule()
        {
            // Without the standard licence kind, the module separator, label and combo are hidden,
            // and their items are left as they were.
            if (!ApiClient.IsTrial.CurrentLicense.HasStandardKind)
            {
                _toolStripSeparatorModuleHeader.Visible = false;
                _toolStripLabelModuleText.Visible = false;
                _toolStripComboBoxConnectedOBDModule.Visible = false;
                return;
            }
            // Clearing before AddRange stops repeated licence changes from piling up duplicate
            // entries. Index 0 then selects the default no-module text.
            _toolStripComboBoxConnectedOBDModule.Items.Clear();
            _toolStripComboBoxConnectedOBDModule.Items.AddRange(new[] { _defaultModuleText, __n65d0cdc55364cc2d9439ebcf.__n6b80940134feac882f8e6779, __n65d0cdc55364cc2d9439ebcf.__nf7b539980ffcbc74949e42f9, __n65d0cdc55364cc2d9439ebcf.__n6f2f7e2f990ff6b12ae848be, __n65d0cdc55364cc2d9439ebcf.__ne5a8db0c2f1b198cb96b9aad, __n65d0cdc55364cc2d9439ebcf.__n57db72c7d0b335f65c73f6cd });
            _toolStripComboBoxConnectedOBDModule.SelectedIndex = 0;
            _toolStripSeparatorModuleHeader.Visible = true;
            _toolStripLabelModuleText.Visible = true;
            _toolStripComboBoxConnectedOBDModule.Visible = true;
        }

        /// <summary>
        /// Apply resource strings
        /// </summary>
        public void ApplyResourceStrings()
        {
            _toolStripButtonClear.Text = Strings.NewText;
            _toolStripButtonSave.Text = Strings.SaveText;
            _toolStripButtonPause.Text = Strings.PausePollingText;
            _toolStripButtonPlayFile.Text = Strings.PlayFileText;
            _toolStripButtonSend.Text = Strings.ReadText;
            _toolStripLabelModuleText.Text = Strings.ModuleHeaderText;
            warningword.Text = Strings.RawObdCommandWarning;
        }

        /// <summary>
        /// Applies the user interface options, such as colors
        /// </summary>
        /// <param name="options">the options to apply</param>
        public void Configure(Skin options)
        {
            ThemeManager.ApplyToChildren(this, options);
            this._richTextBoxOutput.BackColor = Color.Black;
            this._richTextBoxOutput.ForeColor = Color.FromArgb(192, 192, 192);
            _toolStripTextBoxWriteCommand.BackColor = Color.White;
            _toolStripTextBoxWriteCommand.ForeColor = Color.Black;
        }

        /// <summary>
        /// Enables or disables the serial controls
        /// </summary>
        private void EnableControls(bool serialPortIsOpen)
        {
            // Only the send, command, play and module controls follow the link. Clear, Save and
            // Pause are unaffected.
            _toolStripButtonSend.Enabled = serialPortIsOpen;
            _toolStripTextBoxWriteCommand.Enabled = serialPortIsOpen;
            _toolStripButtonPlayFile.Enabled = serialPortIsOpen;
            _toolStripComboBoxConnectedOBDModule.Enabled = serialPortIsOpen;
        }

        private void AppendText(string script, string response)
        {
            // Echo-only lines are written on their own. Other lines go through a format string
            // with arguments 0 = script, 1 = newline and 2 = response.
            if (IsEchoOnlyLine(script))
            {
                _richTextBoxOutput.AppendText(script);
                _richTextBoxOutput.AppendText(Environment.NewLine);
            }
            else
            {
                _richTextBoxOutput.AppendText(
                    string.Format(PayloadLoader.ReadText74222Len26(), script, Environment.NewLine, response));
            }
            // Scrolls the box to its caret after the text is appended.
            _richTextBoxOutput.ScrollToCaret();
        }

        /// <summary>
        /// Saves the console
        /// </summary>
        private void SaveConsole()
        {
            using (var saveFileDialog = new SaveFileDialog())
            {
                // The dialog opens in the folder named by the context's ThemeName. The suggested
                // name embeds the current timestamp through DirectoryHelper.FormatFileTimestamp.
                saveFileDialog.InitialDirectory = _appContext.ThemeName;
                saveFileDialog.DefaultExt = PayloadLoader.ReadText16742Len8();
                saveFileDialog.Filter = PayloadLoader.ReadText33936Len48();
                saveFileDialog.FileName = string.Format(PayloadLoader.ReadText72612Len42(), DirectoryHelper.FormatFileTimestamp(DateTime.Now));
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FileMode.Create overwrites an existing file. The output text is written once
                    // after a string replacement, and WriteLine adds a trailing newline.
                    using (var fs = new FileStream(saveFileDialog.FileName, FileMode.Create))
                    using (var sw = new StreamWriter(fs))
                    {
                        sw.WriteLine(_richTextBoxOutput.Text.Replace(PayloadLoader.ejd(), PayloadLoader.ddy()));
                    }
                }
            }
        }

        /// <summary>
        /// Displays a played command and its response in the output box
        /// </summary>
        private void ProcessMessageReceived(string script, string response, string module)
        {
            // PlayFile calls this from a background thread, so the display work is marshalled to
            // the UI thread.
            UiDispatcher.InvokeOnUi(
                this,
                () => DisplayMessage(script, response, module));
        }

        private void DisplayMessage(string script, string response, string module)
        {
            try
            {
                // A non-empty module is shown on its own line above the command.
                if (!(string.IsNullOrEmpty(module)))
                    script = module + Environment.NewLine + script;
                AppendText(script, response);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Runs on a background thread and blocks in SendTerminalCommand. On success, the result is
        /// shown on the UI thread and the controls are re-enabled there. On failure, the error is
        /// shown and the controls are restored from the link state.
        /// </summary>
        private void ProcessMessageResponseReceived(string script, string module)
        {
            try
            {
                string response;
                // A null or empty module is sent as null.
                if (!(string.IsNullOrEmpty(module)))
                    response = _appContext.Obd.SendTerminalCommand(script, module);
                else
                    response = _appContext.Obd.SendTerminalCommand(script, null);
                UiDispatcher.InvokeOnUi(
                    this,
                    () => ProcessMessageCompletelyReceived(script, response));
            }
            catch (Exception ex)
            {
                HandleException(ex);
                UiDispatcher.InvokeOnUi(
                    this,
                    () => EnableControls(_appContext.Obd.GetConnection().IsLinkOpen()));
            }
        }

        private void ProcessMessageCompletelyReceived(string script, string response)
        {
            try
            {
                AppendText(script, response);
                // Output now exists, so Save becomes available.
                _toolStripButtonSave.Enabled = true;
                EnableControls(_appContext.Obd.GetConnection().IsLinkOpen());
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ProcessWriteCommand()
        {
            // Text and module are read here on the UI thread, so the background work does not
            // touch any controls. The command box is not cleared after sending.
            string script = _toolStripTextBoxWriteCommand.Text;
            string module = null;
            if (ApiClient.IsTrial.CurrentLicense.HasStandardKind)
            {
                module = _toolStripComboBoxConnectedOBDModule.Text;
                // Module selection counts only under the standard licence kind. Choosing the
                // default entry means no module.
                if (module == _defaultModuleText)
                {
                    module = null;
                }
            }
            // Disabled until the background send finishes, so a second send cannot start while the
            // first is in flight.
            EnableControls(false);
            UiDispatcher.RunInBackground(() => ProcessMessageResponseReceived(script, module));
        }

        // IsEchoOnlyLine returns true if the line is blank or starts with the echo-only prefix; such lines are shown but not sent.
        private static bool IsEchoOnlyLine(string script)
        {
            // A null or whitespace-only line counts as echo-only, because IsNullOrWhiteSpace is
            // checked first.
            return string.IsNullOrWhiteSpace(script) || script.StartsWith(PayloadLoader.ReadText52572Len2());
        }

        /// <summary>
        /// Sends the written command
        /// </summary>
        private void ToolStripButtonSend_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessWriteCommand();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ToolStripTextBoxWriteCommand_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Character 13 is the carriage return produced by the Enter key, so Enter sends
                // the command just as the Send button does.
                if (e.KeyChar == (char)13)
                {
                    ProcessWriteCommand();
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing leaves nothing to save, so Save is disabled again.
                _richTextBoxOutput.Clear();
                _toolStripButtonSave.Enabled = false;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ToolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveConsole();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ToolStripButtonPause_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles polling. The button's checked state changes only when the monitor raises
                // its pause event, through OnUpdateToPlayFile.
                if (_appContext.PidMonitor.IsPaused())
                {
                    _appContext.PidMonitor.Resume();
                }
                else
                {
                    _appContext.PidMonitor.Pause();
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void OnUpdateToPlayFile(object sender, EventArgs e)
        {
            UiDispatcher.InvokeOnUi(
                this,
                () => UpdateToPlayFile());
        }

        private void UpdateToPlayFile()
        {
            try
            {
                _toolStripButtonPause.Checked = _appContext.PidMonitor.IsPaused();
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ToolStripButtonPlayFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The first play starts in the ThemeName folder. Later plays reuse the folder of
                // the last chosen file.
                if (string.IsNullOrEmpty(_openFileDialog.InitialDirectory))
                {
                    _openFileDialog.InitialDirectory = _appContext.ThemeName;
                }
                if (_openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    _openFileDialog.InitialDirectory = Path.GetDirectoryName(_openFileDialog.FileName);
                    EnableControls(false);
                    UiDispatcher.RunInBackground(
                        ProcessPlayFile);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void ProcessPlayFile()
        {
            try
            {
                // Reads the dialog's file name from the background thread. The finally block
                // re-enables controls on the UI thread after normal completion, after the end
                // marker, and after an exception.
                PlayFile(_openFileDialog.FileName);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            finally
            {
                UiDispatcher.InvokeOnUi(
                    this,
                    () => PlayFileCompleted());
            }
        }

        private void PlayFileCompleted()
        {
            _toolStripButtonSave.Enabled = true;
            EnableControls(_appContext.Obd.GetConnection().IsLinkOpen());
        }

        private void PlayFile(string fileName)
        {
            // Each line is trimmed and then handled as an echo line, the end marker that stops
            // reading, a module line, or a command. Matching of the end marker and the module
            // prefix ignores case.
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (var sr = new StreamReader(fs))
            {
                string cmd;
                string module = null;
                while ((cmd = sr.ReadLine()) != null) // Read each command in the input file ...
                {
                    cmd = cmd.Trim();
                    if (IsEchoOnlyLine(cmd)) // echo the line instead of sending it to the module
                    {
                        // A null response is safe here, because AppendText's echo path ignores the
                        // response.
                        ProcessMessageReceived(cmd, null, null);
                    }
                    else if (cmd.Equals(PayloadLoader.ReadText74790Len8(), StringComparison.OrdinalIgnoreCase)) // end marker
                    {
                        return;
                    }
                    else if (cmd.StartsWith(PayloadLoader.ReadText74642Len8(), StringComparison.OrdinalIgnoreCase))
                    {                             // Module settings:
                        // Drops the first four characters. The module then stays in effect for
                        // every later command until another module line replaces it. A blank
                        // module is passed on as an empty string.
                        module = cmd.Substring(4).Trim();
                        if (!string.IsNullOrWhiteSpace(module) && !module.StartsWith(PayloadLoader.ReadText44336Len2()))
                        {
                            module = PayloadLoader.ReadText44336Len2() + module;
                        }
                    }
                    else
                    {
                        // Sends are blocking and run in order. An exception here ends the whole
                        // playback, because PlayFile does not catch it.
                        var response = _appContext.Obd.SendTerminalCommand(cmd, module); // Send it to the module and display the result in the terminal
                        ProcessMessageReceived(cmd, response, module);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the enabled state of the controls when the data changes
        /// </summary>
        private void Serial_MessageReceived(object sender, DataChangedEventArgs e)
        {
            // Link-change events are marshalled to the UI thread before the controls are touched.
            UiDispatcher.InvokeOnUi(
                this,
                () => UpdateControlState(e));
        }

        private void UpdateControlState(DataChangedEventArgs e)
        {
            try
            {
                EnableControls(e.IsConnected);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void License_StateChanged(object sender, EventArgs e)
        {
            UiDispatcher.InvokeOnUi(this, () => InitializeModule());
        }

        /// <summary>
        /// Every error path ends here, so errors appear in the context's error banner.
        /// </summary>
        private void HandleException(Exception ex)
        {
            _appContext.ErrorBanner.DisplayError(ex);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components, then lets the base class dispose the child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripContainer2 = new ToolStripContainer();
            this._richTextBoxOutput = new RichTextBox();
            this.toolStrip = new ToolStrip();
            this._toolStripButtonClear = new ToolStripButton();
            this._toolStripButtonSave = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this._toolStripButtonPause = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this._toolStripButtonPlayFile = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this._toolStripTextBoxWriteCommand = new ToolStripTextBox();
            this._toolStripButtonSend = new ToolStripButton();
            this._toolStripSeparatorModuleHeader = new ToolStripSeparator();
            this._toolStripLabelModuleText = new ToolStripLabel();
            this._toolStripComboBoxConnectedOBDModule = new ToolStripComboBox();
            this._openFileDialog = new OpenFileDialog();
            this.blankspace = new TableLayoutPanel();
            this.warning = new TableLayoutPanel();
            this.blank = new PictureBox();
            this.warningword = new Label();
            this.toolStripContainer2.ContentPanel.SuspendLayout();
            this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.blankspace.SuspendLayout();
            this.warning.SuspendLayout();
            ((ISupportInitialize)this.blank).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer2
            // 
            this.toolStripContainer2.ContentPanel.Controls.Add(this.blankspace);
            this.toolStripContainer2.ContentPanel.Size = new Size(858, 390);
            this.toolStripContainer2.Dock = DockStyle.Fill;
            this.toolStripContainer2.Location = new Point(0, 0);
            this.toolStripContainer2.Name = PayloadLoader.dgb();
            this.toolStripContainer2.Size = new Size(858, 429);
            this.toolStripContainer2.TabIndex = 7;
            this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // _richTextBoxOutput
            // 
            this._richTextBoxOutput.Dock = DockStyle.Fill;
            this._richTextBoxOutput.Font = new Font(PayloadLoader.eah(), 11.25f);
            this._richTextBoxOutput.Location = new Point(3, 33);
            this._richTextBoxOutput.Name = PayloadLoader.ReadText70904Len26();
            this._richTextBoxOutput.ReadOnly = true;
            this._richTextBoxOutput.Size = new Size(852, 354);
            this._richTextBoxOutput.TabIndex = 4;
            this._richTextBoxOutput.Text = "";
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = DockStyle.None;
            this.toolStrip.ImageScalingSize = new Size(32, 32);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this._toolStripButtonClear,
                this._toolStripButtonSave,
                this.toolStripSeparator2,
                this._toolStripButtonPause,
                this.toolStripSeparator3,
                this._toolStripButtonPlayFile,
                this.toolStripSeparator1,
                this._toolStripTextBoxWriteCommand,
                this._toolStripButtonSend,
                this._toolStripSeparatorModuleHeader,
                this._toolStripLabelModuleText,
                this._toolStripComboBoxConnectedOBDModule});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = PayloadLoader.dgj();
            this.toolStrip.Size = new Size(858, 39);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // _toolStripButtonClear
            // 
            this._toolStripButtonClear.Image = Images.BitmapImage099;
            this._toolStripButtonClear.ImageTransparentColor = Color.Magenta;
            this._toolStripButtonClear.Name = PayloadLoader.dka();
            this._toolStripButtonClear.Size = new Size(67, 36);
            this._toolStripButtonClear.Text = PayloadLoader.dkb();
            this._toolStripButtonClear.Click += new EventHandler(this.ToolStripButtonClear_Click);
            // 
            // _toolStripButtonSave
            // 
            this._toolStripButtonSave.Image = Images.BitmapImage147;
            this._toolStripButtonSave.ImageTransparentColor = Color.Magenta;
            this._toolStripButtonSave.Name = PayloadLoader.dgk();
            this._toolStripButtonSave.Size = new Size(67, 36);
            this._toolStripButtonSave.Text = PayloadLoader.dgl();
            this._toolStripButtonSave.Click += new EventHandler(this.ToolStripButtonSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = PayloadLoader.ReadText68984Len60();
            this.toolStripSeparator2.Size = new Size(6, 39);
            // 
            // _toolStripButtonPause
            // 
            this._toolStripButtonPause.Image = Images.BitmapImage112;
            this._toolStripButtonPause.ImageTransparentColor = Color.Magenta;
            this._toolStripButtonPause.Name = PayloadLoader.ReadText50624Len36();
            this._toolStripButtonPause.Size = new Size(114, 36);
            this._toolStripButtonPause.Text = PayloadLoader.ReadText67104Len26();
            this._toolStripButtonPause.Click += new EventHandler(this.ToolStripButtonPause_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = PayloadLoader.dgt();
            this.toolStripSeparator3.Size = new Size(6, 39);
            // 
            // _toolStripButtonPlayFile
            // 
            this._toolStripButtonPlayFile.Image = Images.BitmapImage023;
            this._toolStripButtonPlayFile.ImageTransparentColor = Color.Magenta;
            this._toolStripButtonPlayFile.Name = PayloadLoader.ReadText66746Len28();
            this._toolStripButtonPlayFile.Size = new Size(86, 36);
            this._toolStripButtonPlayFile.Text = PayloadLoader.ReadText66262Len18();
            this._toolStripButtonPlayFile.Click += new EventHandler(this.ToolStripButtonPlayFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = PayloadLoader.dgq();
            this.toolStripSeparator1.Size = new Size(6, 39);
            // 
            // _toolStripTextBoxWriteCommand
            // 
            this._toolStripTextBoxWriteCommand.BorderStyle = BorderStyle.FixedSingle;
            this._toolStripTextBoxWriteCommand.Name = PayloadLoader.ReadText66000Len46();
            this._toolStripTextBoxWriteCommand.Size = new Size(200, 39);
            // Mono's tool strip lays a hosted text box out at its own width, which it first sets
            // to 0; the minimum keeps the width above.
            this._toolStripTextBoxWriteCommand.TextBox.MinimumSize = new Size(200, 0);
            this._toolStripTextBoxWriteCommand.KeyPress += new KeyPressEventHandler(this.ToolStripTextBoxWriteCommand_KeyPress);
            // 
            // _toolStripButtonSend
            // 
            this._toolStripButtonSend.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._toolStripButtonSend.Image = Images.BitmapImage024;
            this._toolStripButtonSend.ImageTransparentColor = Color.Magenta;
            this._toolStripButtonSend.Name = PayloadLoader.ReadText64900Len46();
            this._toolStripButtonSend.Size = new Size(36, 36);
            this._toolStripButtonSend.Text = PayloadLoader.ReadText14354Len8();
            this._toolStripButtonSend.Click += new EventHandler(this.ToolStripButtonSend_Click);
            // 
            // _toolStripSeparatorModuleHeader
            // 
            this._toolStripSeparatorModuleHeader.Name = PayloadLoader.ReadText63928Len48();
            this._toolStripSeparatorModuleHeader.Size = new Size(6, 39);
            // 
            // _toolStripLabelModuleText
            // 
            this._toolStripLabelModuleText.Name = PayloadLoader.ReadText62930Len40();
            this._toolStripLabelModuleText.Size = new Size(91, 36);
            this._toolStripLabelModuleText.Text = PayloadLoader.ReadText62172Len26();
            // 
            // _toolStripComboBoxConnectedOBDModule
            // 
            this._toolStripComboBoxConnectedOBDModule.Name = PayloadLoader.ReadText61622Len46();
            this._toolStripComboBoxConnectedOBDModule.Size = new Size(121, 39);
            // 
            // blankspace
            // 
            this.blankspace.ColumnCount = 1;
            this.blankspace.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.blankspace.Controls.Add(this._richTextBoxOutput, 0, 1);
            this.blankspace.Controls.Add(this.warning, 0, 0);
            this.blankspace.Dock = DockStyle.Fill;
            this.blankspace.Location = new Point(0, 0);
            this.blankspace.Name = PayloadLoader.dcp();
            this.blankspace.RowCount = 2;
            this.blankspace.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            this.blankspace.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.blankspace.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.blankspace.Size = new Size(858, 390);
            this.blankspace.TabIndex = 5;
            // 
            // warning
            // 
            this.warning.ColumnCount = 2;
            this.warning.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            this.warning.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.warning.Controls.Add(this.blank, 0, 0);
            this.warning.Controls.Add(this.warningword, 1, 0);
            this.warning.Dock = DockStyle.Fill;
            this.warning.Location = new Point(3, 0);
            this.warning.Margin = new Padding(3, 0, 3, 0);
            this.warning.Name = PayloadLoader.dnv();
            this.warning.RowCount = 1;
            this.warning.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.warning.Size = new Size(852, 60);
            this.warning.TabIndex = 5;
            // 
            // blank
            // 
            this.blank.Dock = DockStyle.Fill;
            this.blank.Image = Images.BitmapImage172;
            this.blank.Location = new Point(3, 3);
            this.blank.Name = PayloadLoader.dnw();
            this.blank.Size = new Size(24, 24);
            this.blank.SizeMode = PictureBoxSizeMode.CenterImage;
            this.blank.TabIndex = 0;
            this.blank.TabStop = false;
            // 
            // warningword
            // 
            this.warningword.AutoSize = true;
            this.warningword.Dock = DockStyle.Fill;
            this.warningword.Location = new Point(33, 0);
            this.warningword.Name = PayloadLoader.dnx();
            this.warningword.Size = new Size(816, 30);
            this.warningword.TabIndex = 1;
            this.warningword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TerminalView
            // 
            this.Controls.Add(this.toolStripContainer2);
            this.Name = PayloadLoader.eok();
            this.Size = new Size(858, 429);
            this.toolStripContainer2.ContentPanel.ResumeLayout(false);
            this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer2.TopToolStripPanel.PerformLayout();
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.blankspace.ResumeLayout(false);
            this.warning.ResumeLayout(false);
            this.warning.PerformLayout();
            ((ISupportInitialize)this.blank).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
