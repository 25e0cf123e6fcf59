/*
 * Builds a two-column panel where the user picks a serial port and a baud rate, and each choice is
 * written into the OBDLibraryWrapper assigned through Settings. LoadPorts fills the port list when
 * the panel is constructed, and again on the menu's DeviceChanged event while no connection is
 * open. The baud buttons are built only once Attach supplies a rate list, and the handlers use
 * appContext, so Attach must run before the user interacts. Assigning Settings pushes the stored
 * values back into the buttons, and the updatingBaudRate flag stops those programmatic checks from
 * re-entering SelectBaudRate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using WelmeBex.Interfaces;
using System.IO;
using Core;

namespace Dashboard {
	public class BaudRatePanel: UserControl, WelmeBex.Resources.IApplyResources {
		private IAppContext appContext;
		/// <summary>
		/// True while SelectBaudRate checks a button, so OnBaudCheckedChanged ignores the event
		/// this raises instead of calling SelectBaudRate again.
		/// </summary>
		bool updatingBaudRate = false;
		/// <summary>
		/// LoadPorts also adds SerialPortInfo.Custom mapped to customPortButton, so lookups by
		/// button cover the custom entry too.
		/// </summary>
		Dictionary <SerialPortInfo, RadioButton> portButtons = new Dictionary <SerialPortInfo, RadioButton>();
		Dictionary <Int32, RadioButton> baudButtons = new Dictionary <Int32, RadioButton>();
		/// <summary>
		/// LoadBaudRates checks this rate's button until Settings supplies another value.
		/// </summary>
		int baudRate = 38400;
		CheckBox autoIncreaseCheckBox = new CheckBox();
		RadioButton customPortButton = new RadioButton();
		TextBox customPortTextBox = new TextBox();
		private static readonly int[] DefaultBaudRates= new int [] {9600, 19200, 38400, 57600, 115200, 230400, 460800, 500000, 921600, 1000000, 2000000};
		private int[] baudRates;
		Button latencyButton = new Button();
		/// <summary>
		/// DecreaseLatency runs the file at this path, and latencyButton is visible only if the
		/// file exists when the panel is constructed.
		/// </summary>
		private readonly static string LatencyToolPath= global::App.PayloadLoader.ReadText20686Len24();
		private Font radioFont;
		private string selectedPortName;
		private OBDLibraryWrapper settings;
		private IContainer components;
		private FlowLayoutPanel portPanel;
		private GroupBox portGroup;
		private GroupBox baudGroup;
		private FlowLayoutPanel baudPanel;
		private TableLayoutPanel container;

		public BaudRatePanel() {
			InitializeComponent();
			ApplyResourceStrings();
			// Save font instance for speed.
			radioFont = new Font(this.Font.FontFamily, 11.0f);
			// Initialize RadioButtons.
			customPortButton.Text = global::App.PayloadLoader.ReadText25532Len6();
			customPortButton.Font = radioFont;
			customPortButton.AutoSize = true;
			Padding mp = customPortButton.Margin;
			// The button loses its right margin and the text box below loses its left margin, so
			// the two sit side by side as one entry.
			customPortButton.Margin = new Padding(mp.Left, mp.Top, 0, mp.Bottom);
			customPortButton.CheckedChanged += OnPortCheckedChanged;
			customPortTextBox.Width = 40;
			customPortTextBox.MaxLength = 3;
			mp = customPortTextBox.Margin;
			customPortTextBox.Margin = new Padding(0, mp.Top, mp.Right, mp.Bottom);
			customPortTextBox.TextChanged += OnCustomPortTextChanged;
			autoIncreaseCheckBox.Text = WelmeBex.Resources.General.Strings.AutomaticallyIncreaseBaudRateText;
			autoIncreaseCheckBox.Font = radioFont;
			autoIncreaseCheckBox.AutoSize = true;
			autoIncreaseCheckBox.CheckedChanged += OnAutoIncreaseCheckedChanged;

			latencyButton.Text = WelmeBex.Resources.General.Strings.DecreasePortLatencyText;
			latencyButton.Margin = new Padding(0, 20, 0, 3);
			latencyButton.AutoSize = true;
			latencyButton.Click += OnLatencyButtonClick;
			latencyButton.Image = global::App.Localization.Images.IconImage155.ToBitmap();
			latencyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			latencyButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			latencyButton.Visible = File.Exists(LatencyToolPath);

			// The baud buttons do not exist yet at this point; they are built later, when Attach
			// calls LoadBaudRates.
			LoadPorts();
		}

		/// <summary>
		/// The rates array must not be null, and each rate must be distinct, because LoadBaudRates
		/// enumerates it and adds every rate as a dictionary key.
		/// </summary>
		public void Attach(IAppContext context, int[] rates) {
			this.appContext = context;
			this.appContext.Menu.DeviceChanged += OnMenuOpened;
			baudRates = rates;

			LoadBaudRates();
		}

		public void ApplyResourceStrings() {
			portGroup.Text = WelmeBex.Resources.General.Strings.ComPortText;
			baudGroup.Text = WelmeBex.Resources.General.Strings.BaudRateText;
		}

		public void Attach(IAppContext context) {
			Attach(context, DefaultBaudRates);
		}

		/// <summary>
		/// Rebuilds every port button, so any checked state is lost; DecreaseLatency and
		/// OnMenuOpened restore it afterwards through PortName. Ports that compare equal to one
		/// already added are skipped.
		/// </summary>
		private void LoadPorts() {
			List<SerialPortInfo> ports = SerialPortInfo.GetPorts();
			portPanel.SuspendLayout();
			try {
				portPanel.Controls.Clear();
				portButtons.Clear();
				if (ports != null && ports.Count > 0) {
					foreach (SerialPortInfo port in ports) {
						if (! portButtons.ContainsKey(port)) {
							RadioButton button = new RadioButton();
							button.AutoSize = true;
							button.Text = port.GetName();
							button.Font = radioFont;
							button.CheckedChanged += OnPortCheckedChanged;
							portPanel.Controls.Add(button);
							portPanel.SetFlowBreak(button, true);
							portButtons.Add(port, button);
						}
					}
				}
				portPanel.Controls.Add(customPortButton);
				portPanel.Controls.Add(customPortTextBox);
				portPanel.SetFlowBreak(customPortTextBox, true);
				portButtons.Add(SerialPortInfo.Custom, customPortButton);
				// The custom entry always counts as one, so a count above 1 means at least one
				// port was detected; with no ports the count is 1 and the latency button is left
				// out.
				if (portButtons.Count > 1) {
					portPanel.Controls.Add(latencyButton);
					portPanel.SetFlowBreak(latencyButton, true);
				}
			} finally {
				portPanel.ResumeLayout();
			}
		}

		/// <summary>
		/// The button for baudRate is checked before it is added to baudButtons, so
		/// OnBaudCheckedChanged finds no matching entry and does not call SelectBaudRate during the
		/// build.
		/// </summary>
		private void LoadBaudRates() {
			baudPanel.SuspendLayout();
			try {
				baudPanel.Controls.Clear();
				baudButtons.Clear();
				// Add option to automatically change baud rates.
				baudPanel.Controls.Add(autoIncreaseCheckBox);
				baudPanel.SetFlowBreak(autoIncreaseCheckBox, true);
				foreach (int rate in baudRates) {
					RadioButton button = new RadioButton();
					button.AutoSize = true;
					button.Text = rate.ToString();
					button.Font = new Font(this.Font.FontFamily, 12.0f);
					button.CheckedChanged += OnBaudCheckedChanged;
					if (baudRate == rate) {
						button.Checked = true;
					}
					baudPanel.Controls.Add(button);
					baudPanel.SetFlowBreak(button, true);
					baudButtons.Add(rate, button);
				}
			} finally {
				baudPanel.ResumeLayout();
			}
		}

		/// <summary>
		/// An unknown rate leaves baudRate unchanged, but the finally block still writes the
		/// current rate to Settings. Auto-increase stays enabled only below 115200: for example,
		/// 57600 enables it and 115200 disables it.
		/// </summary>
		private void SelectBaudRate(int rate) {
			try {
				updatingBaudRate = true;
				if (baudButtons.ContainsKey(rate)) {
					baudButtons[rate].Checked = true;
					baudRate = rate;
					autoIncreaseCheckBox.Enabled = baudRate < 115200;
				}
			} finally {
				if (Settings != null) {
					Settings.SetBaudRate(baudRate);
				}
				updatingBaudRate = false;
			}
		}

		/// <summary>
		/// Returns false at the first character that is not a letter or digit; an empty string
		/// returns true. DecreaseLatency calls this before the name is inserted into the tool's
		/// arguments.
		/// </summary>
		private static bool IsPlainPortName(string portName) {
			foreach (char c in portName) {
				if (!Char.IsLetterOrDigit(c)) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Starts the tool through the shell with a hidden window and waits up to 30 seconds. A
		/// nonzero exit code produces an error box that includes the code. A zero exit code
		/// produces a success box, then rescans the ports and reselects the previous one. If the
		/// wait times out, nothing is shown.
		/// </summary>
		private void DecreaseLatency(string portName) {
			if (!IsPlainPortName(portName)) {
				return;
			}
			using (System.Diagnostics.Process process = new System.Diagnostics.Process()) {
				process.StartInfo.UseShellExecute = true;
				process.StartInfo.Verb = global::App.PayloadLoader.ReadText25836Len10();
				process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				process.StartInfo.FileName = Path.GetFullPath(LatencyToolPath);
				process.StartInfo.Arguments = String.Format(global::App.PayloadLoader.ReadText25778Len10(), portName);
				if (process.Start()) {
					if (process.WaitForExit(30000)) {
						int exitCode = process.ExitCode;
						if (exitCode != 0) {
							MessageBox.Show(this, String.Format(global::App.PayloadLoader.ReadErrorCodeFormat(), WelmeBex.Resources.General.Strings.FailedToChangeLatencyText, exitCode), WelmeBex.Resources.General.Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						} else {
							MessageBox.Show(this, WelmeBex.Resources.General.Strings.LatencySuccessfullyChangedText, WelmeBex.Resources.General.Strings.SucceededText, MessageBoxButtons.OK, MessageBoxIcon.Information);
							LoadPorts();
							PortName = selectedPortName;
						}
					}
				}
			}
		}

		private void OnLatencyButtonClick(object sender, EventArgs e) {
			try {
				appContext.ErrorBanner.ClearError();
				// Null when no port button is checked, in which case the tool is not run.
				string portName = PortName;
				if (!String.IsNullOrEmpty(portName)) {
					DecreaseLatency(portName);
				}
			} catch (Exception ex) {
				appContext.ErrorBanner.DisplayError(ex);
			}
		}

		/// <summary>
		/// The text is stored only while the custom entry is selected; any exception is shown in
		/// the error banner.
		/// </summary>
		private void OnCustomPortTextChanged(object sender, EventArgs e) {
			try {
				if (customPortButton.Checked) {
					Settings.SetPortName(String.Format(global::App.PayloadLoader.ReadText25532Len12(), customPortTextBox.Text));
					selectedPortName = Settings.GetPortName();
				}
			} catch (Exception ex) {
				appContext.ErrorBanner.DisplayError(ex);
			}
		}

		/// <summary>
		/// CheckedChanged fires on both check and uncheck, and this handler stores the sender's
		/// port either way. The custom entry always disables the latency button.
		/// </summary>
		private void OnPortCheckedChanged(object sender, EventArgs e) {
			try {
				appContext.ErrorBanner.ClearError();
				if (Settings != null) {
					RadioButton button = (RadioButton) sender;
					if (button == customPortButton) {
						Settings.SetPortName(String.Format(global::App.PayloadLoader.ReadText25532Len12(), customPortTextBox.Text));
						selectedPortName = Settings.GetPortName();
						latencyButton.Enabled = false;
					} else {
						foreach (KeyValuePair<SerialPortInfo, RadioButton> entry in portButtons) {
							if (entry.Value == button) {
								SerialPortInfo port = entry.Key;
								Settings.SetPortName(port.GetName());
								selectedPortName = port.GetName();
								// Enabled only for ports that report an adjustable latency whose
								// timer is not already 1.
								latencyButton.Enabled = port.IsLatencyAdjustable() && (port.GetLatencyTimer() != 1);
								break;
							}
						}
					}
				}
			} catch (Exception ex) {
				appContext.ErrorBanner.DisplayError(ex);
			}
		}

		private void OnBaudCheckedChanged(object sender, EventArgs e) {
			try {
				appContext.ErrorBanner.ClearError();
				RadioButton button = (RadioButton) sender;
				// Reacts only to a user-driven check. It skips unchecks and the checks that
				// SelectBaudRate makes itself.
				if (! updatingBaudRate && button.Checked) {
					RadioButton checkedButton = (RadioButton) sender;
					foreach (KeyValuePair<Int32, RadioButton> entry in baudButtons) {
						if (entry.Value == checkedButton) {
							SelectBaudRate(entry.Key);
							break;
						}
					}
				}
			} catch (Exception ex) {
				appContext.ErrorBanner.DisplayError(ex);
			}
		}

		/// <summary>
		/// While a connection is open, the port list is left as it is. Otherwise the ports are
		/// rescanned and the previous selection is restored.
		/// </summary>
		private void OnMenuOpened(object sender, EventArgs e) {
			try {
				if (! appContext.Obd.GetConnection().IsConnected()) {
					LoadPorts();
					PortName = selectedPortName;
				}
			} catch (Exception ex) {
				appContext.ErrorBanner.DisplayError(ex);
			}
		}
	
		public OBDLibraryWrapper Settings {
			get {
				return settings;
			}
			set {
				settings = value;
				if (settings != null) {
					// Baud rate comes first so the matching button is checked before the port
					// events run. The auto-increase value is read last, through a cast that
					// requires settings to be a SerialAdapterSettings.
					BaudRate = settings.GetBaudRate();
					PortName = settings.GetPortName();
					autoIncreaseCheckBox.Checked = ((SerialAdapterSettings) settings).GetAutoIncreaseBaudRate();
				}
			}
		}

		/// <summary>
		/// Returns the name of the first checked entry's key, or null when nothing is checked.
		/// </summary>
		private string PortName
		{
			get
			{
				string portName = null;
				foreach (KeyValuePair<SerialPortInfo, RadioButton> entry in portButtons) {
					if (entry.Value.Checked) {
						portName = entry.Key.GetName();
						break;
					}
				}
				return portName;
			}
			set
			{
				// Handle the case where nothing is checked.
				if (String.IsNullOrEmpty(value) && (portButtons.Count > 0)) {
					foreach (SerialPortInfo port in portButtons.Keys) {
						value = port.GetName();
						settings.SetPortName(value);
						break;
					}
				}

				selectedPortName = value;
				bool found = false;
				foreach (KeyValuePair<SerialPortInfo, RadioButton> entry in portButtons) {
					if (entry.Key.GetName() == value) {
						entry.Value.Checked = true;
						found = true;
						break;
					}
				}
				// A name that matches no listed port is treated as custom: the text box gets the
				// value with a resource string removed, and checking customPortButton raises
				// OnPortCheckedChanged if it was not already checked.
				if (!found) {
					customPortTextBox.Text = value.Replace(global::App.PayloadLoader.ReadText25532Len6(), String.Empty);
					customPortButton.Checked = true;
				}
			}
		}

		/// <summary>
		/// Setting this goes through SelectBaudRate, so the value also reaches Settings and updates
		/// the auto-increase checkbox.
		/// </summary>
		private int BaudRate
		{
			get
			{
				return baudRate;
			}
			set
			{
				SelectBaudRate(value);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.portPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.portGroup = new System.Windows.Forms.GroupBox();
			this.baudGroup = new System.Windows.Forms.GroupBox();
			this.baudPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.container = new System.Windows.Forms.TableLayoutPanel();
			this.portGroup.SuspendLayout();
			this.baudGroup.SuspendLayout();
			this.container.SuspendLayout();
			this.SuspendLayout();
			this.portPanel.AutoScroll = true;
			this.portPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.portPanel.Location = new System.Drawing.Point(2, 15);
			this.portPanel.Margin = new System.Windows.Forms.Padding(2);
			this.portPanel.Name = global::App.PayloadLoader.ReadText25244Len38();
			this.portPanel.Padding = new System.Windows.Forms.Padding(8, 2, 2, 2);
			this.portPanel.Size = new System.Drawing.Size(153, 142);
			this.portPanel.TabIndex = 0;
			this.portGroup.Controls.Add(this.portPanel);
			this.portGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.portGroup.Location = new System.Drawing.Point(0, 0);
			this.portGroup.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.portGroup.Name = global::App.PayloadLoader.ReadText24472Len30();
			this.portGroup.Padding = new System.Windows.Forms.Padding(2);
			this.portGroup.Size = new System.Drawing.Size(157, 159);
			this.portGroup.TabIndex = 1;
			this.portGroup.TabStop = false;
			this.portGroup.Text = global::App.PayloadLoader.ReadText23848Len16();
			this.baudGroup.Controls.Add(this.baudPanel);
			this.baudGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baudGroup.Location = new System.Drawing.Point(161, 0);
			this.baudGroup.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.baudGroup.Name = global::App.PayloadLoader.ReadText15370Len32();
			this.baudGroup.Padding = new System.Windows.Forms.Padding(2);
			this.baudGroup.Size = new System.Drawing.Size(237, 159);
			this.baudGroup.TabIndex = 2;
			this.baudGroup.TabStop = false;
			this.baudGroup.Text = global::App.PayloadLoader.ReadText23020Len18();
			this.baudPanel.AutoScroll = true;
			this.baudPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.baudPanel.Location = new System.Drawing.Point(2, 15);
			this.baudPanel.Margin = new System.Windows.Forms.Padding(2);
			this.baudPanel.Name = global::App.PayloadLoader.ReadText22726Len46();
			this.baudPanel.Padding = new System.Windows.Forms.Padding(8, 2, 2, 2);
			this.baudPanel.Size = new System.Drawing.Size(233, 142);
			this.baudPanel.TabIndex = 0;
			this.container.ColumnCount = 2;
			this.container.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.container.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.container.Controls.Add(this.portGroup, 0, 0);
			this.container.Controls.Add(this.baudGroup, 1, 0);
			this.container.Dock = System.Windows.Forms.DockStyle.Fill;
			this.container.Location = new System.Drawing.Point(0, 0);
			this.container.Margin = new System.Windows.Forms.Padding(0);
			this.container.Name = global::App.PayloadLoader.ReadContainerName();
			this.container.RowCount = 1;
			this.container.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.container.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.container.Size = new System.Drawing.Size(398, 159);
			this.container.TabIndex = 3;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.container);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = global::App.PayloadLoader.ReadText21584Len36();
			this.Size = new System.Drawing.Size(398, 159);
			this.portGroup.ResumeLayout(false);
			this.baudGroup.ResumeLayout(false);
			this.container.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Also fires when the Settings setter loads the stored value, writing it back unchanged.
		/// If settings is null or not a SerialAdapterSettings, the cast throws and the error banner
		/// shows it.
		/// </summary>
		private void OnAutoIncreaseCheckedChanged(object sender, EventArgs e) {
			try {
				((SerialAdapterSettings) settings).SetAutoIncreaseBaudRate(autoIncreaseCheckBox.Checked);
			} catch (Exception ex) {
				appContext.ErrorBanner.DisplayError(ex);
			}
		}
	}
}
