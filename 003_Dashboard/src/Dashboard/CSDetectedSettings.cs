/*
 * Provides the WinForms controls of a vehicle diagnostics dashboard. DeviceDetectionDialog starts
 * adapter detection on a background thread when it loads, passes progress text to the UI thread
 * and then enables buttons according to the outcome. DeviceInfoPanel listens for data-changed
 * events: on the first connected event it reads hardware details and rebuilds a grid of InfoRow
 * items, and a disconnect marks that data stale. DiagnosticsPage hosts the diagnostic tabs,
 * switches on only the view of the selected tab while the page is active, and adds or removes the
 * on-board tests tab as the license state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Api;
using App;
using Core;
using Diagnostics.Monitor;
using Dispatch;
using n;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
	public partial class DeviceDetectionDialog : UserControl, IHasDisplayOptions, IApplyResources
	{
		private bool showDetails;

		private bool cancelled;

		private EcuSelectionModel ecuSelection;

		private IDeviceAdapter detectedDevice;

		private IContainer components;

		private RichTextBox messagesBox;

		private Label statusLabel;

		private Button okButton;

		private Button connectButton;

		private Button cancelButton;

		public DeviceDetectionDialog(EcuSelectionModel selection)
		{
			InitializeComponent();
			ApplyResourceStrings();
			ecuSelection = selection;
		}

		public IDeviceAdapter Device => detectedDevice;

		public void ApplyResourceStrings()
		{
			statusLabel.Text = Strings.DetectedSettingsText;
			okButton.Text = Strings.OKText;
			connectButton.Text = Strings.ConnectText;
			cancelButton.Text = Strings.CancelText;
		}

		/// <summary>
		/// Used as the progress callback for detection. A message flagged forceOutput is appended
		/// only when showDetails is set, and other messages are always appended. After the text is
		/// dispatched, the cancelled flag is checked, and the thrown DetectionCancelledException
		/// unwinds the detection call back to RunDetection.
		/// </summary>
		private void ReportProgress(string message, bool forceOutput)
		{
			MethodInvoker method = delegate
			{
				if (!forceOutput || showDetails)
				{
					messagesBox.AppendText(message);
				}
			};
			UiDispatcher.InvokeOnUi(this, method);
			if (cancelled)
			{
				throw new DetectionCancelledException();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// All buttons start disabled so nothing can be clicked while detection runs.
			// ShowDetectionResult re-enables them afterwards.
			okButton.Enabled = false;
			connectButton.Enabled = false;
			cancelButton.Enabled = false;
			statusLabel.Text = string.Empty;
			UiDispatcher.RunInBackground(RunDetection);
		}

		public string TitleText
		{
			get
			{
				return PayloadLoader.DetectionTitle();
			}
			set
			{
			}
		}

		public Icon Icon
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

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
			messagesBox = new RichTextBox();
			statusLabel = new Label();
			okButton = new Button();
			connectButton = new Button();
			cancelButton = new Button();
			SuspendLayout();
			messagesBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			messagesBox.BackColor = Color.White;
			messagesBox.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			messagesBox.Location = new Point(3, 3);
			messagesBox.Name = PayloadLoader.MessagesBoxName();
			messagesBox.ReadOnly = true;
			messagesBox.Size = new Size(301, 213);
			messagesBox.TabIndex = 0;
			messagesBox.Text = "";
			statusLabel.BorderStyle = BorderStyle.Fixed3D;
			statusLabel.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			statusLabel.Location = new Point(3, 219);
			statusLabel.Name = PayloadLoader.StatusLabelName();
			statusLabel.Size = new Size(301, 28);
			statusLabel.TabIndex = 1;
			statusLabel.Text = PayloadLoader.StatusLabelText();
			statusLabel.TextAlign = ContentAlignment.MiddleLeft;
			okButton.DialogResult = DialogResult.OK;
			okButton.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			okButton.Location = new Point(15, 259);
			okButton.Name = PayloadLoader.OkButtonName();
			okButton.Size = new Size(85, 37);
			okButton.TabIndex = 2;
			okButton.Text = PayloadLoader.OkButtonText();
			okButton.UseVisualStyleBackColor = true;
			connectButton.DialogResult = DialogResult.Yes;
			connectButton.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			connectButton.Location = new Point(111, 259);
			connectButton.Name = PayloadLoader.ConnectButtonName();
			connectButton.Size = new Size(85, 37);
			connectButton.TabIndex = 3;
			connectButton.Text = PayloadLoader.ConnectButtonText();
			connectButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			cancelButton.Location = new Point(207, 259);
			cancelButton.Name = PayloadLoader.CancelButtonName();
			cancelButton.Size = new Size(85, 37);
			cancelButton.TabIndex = 4;
			cancelButton.Text = PayloadLoader.CancelButtonText();
			cancelButton.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(cancelButton);
			base.Controls.Add(connectButton);
			base.Controls.Add(okButton);
			base.Controls.Add(statusLabel);
			base.Controls.Add(messagesBox);
			base.Name = PayloadLoader.DetectionControlName();
			base.Size = new Size(307, 301);
			ResumeLayout(false);
		}

		/// <summary>
		/// Runs off the UI thread. A cancellation is swallowed silently, and any other failure
		/// reports its message with forceOutput false, so the message is always appended. The
		/// finally block makes sure ShowDetectionResult runs on the UI thread whatever the outcome,
		/// so the buttons are never left disabled.
		/// </summary>
		private void RunDetection()
		{
			try
			{
				detectedDevice = ecuSelection.GetConnectionManager().DetectDevice(ReportProgress);
			}
			catch (DetectionCancelledException)
			{
			}
			catch (Exception ex)
			{
				ReportProgress(ex.Message, false);
			}
			finally
			{
				UiDispatcher.InvokeOnUi(this, ShowDetectionResult);
			}
		}

		/// <summary>
		/// OK is enabled in every case. Connect and Cancel are enabled only when a device was
		/// found, and the status colour turns red for a cancel or no device and green for success.
		/// </summary>
		private void ShowDetectionResult()
		{
			okButton.Enabled = true;
			if (cancelled)
			{
				statusLabel.Text = Strings.CancelledText;
				statusLabel.BackColor = Color.IndianRed;
				messagesBox.AppendText(statusLabel.Text);
			}
			else if (detectedDevice == null)
			{
				statusLabel.Text = Strings.NoDeviceFoundText;
				statusLabel.BackColor = Color.IndianRed;
			}
			else
			{
				if (detectedDevice is IBluetoothAdapter)
				{
					IBluetoothAdapter iBluetoothAdapter = (IBluetoothAdapter)detectedDevice;
					statusLabel.Text = string.Format(PayloadLoader.BluetoothDeviceFormat(), iBluetoothAdapter.GetName(), iBluetoothAdapter.GetAddress());
				}
				else
				{
					// Any adapter that is not IBluetoothAdapter is treated as IOBDAdapter, so this
					// direct cast throws for any other adapter type.
					IOBDAdapter iOBDAdapter = (IOBDAdapter)detectedDevice;
					statusLabel.Text = string.Format(PayloadLoader.SerialDeviceFormat(), iOBDAdapter.GetConnection().ToString(), iOBDAdapter.GetVersion());
				}
				statusLabel.BackColor = Color.LightGreen;
				connectButton.Enabled = true;
				cancelButton.Enabled = true;
			}
		}
	}
	public partial class DeviceInfoPanel : UserControl, IApplyResources
	{
		private IErrorBanner errorBanner;

		/// <summary>
		/// Set only after a grid rebuild succeeds and cleared on disconnect. This means hardware
		/// info is read once per connection instead of on every data change.
		/// </summary>
		private bool infoLoaded;

		private EcuSelectionModel ecuSelection;

		private IContainer components;

		private BindingSource bindingSource;

		private DataGridView infoGrid;

		private DataGridViewTextBoxColumn descriptionColumn;

		private DataGridViewTextBoxColumn valueColumn;

		public DeviceInfoPanel()
		{
			InitializeComponent();
			ApplyResourceStrings();
		}

		/// <summary>
		/// Must be called before any data event arrives, because it sets the fields that
		/// OnDataChanged and ShowError use and then registers the handler.
		/// </summary>
		public void Initialize(IAppContext context)
		{
			ecuSelection = context.Obd;
			errorBanner = context.ErrorBanner;
			ecuSelection.GetDataSource().AddDataChangedHandler(OnDataChanged);
		}

		public void ApplyResourceStrings()
		{
			descriptionColumn.HeaderText = Strings.DescriptionText;
			valueColumn.HeaderText = Strings.ValueText;
		}

		/// <summary>
		/// The grid is rebuilt on its own UI thread. Binding is suspended while rows change so the
		/// grid does not redraw once per row. Name and vendor rows are always added. Firmware,
		/// hardware and serial rows are skipped when null or empty, so an empty firmware id yields
		/// no row. The protocol row appears only when the settings report a detected protocol, and
		/// the standard row only when standard is non-null.
		/// </summary>
		private void ShowDeviceInfo(ScanSession session, VerificationResult standard)
		{
			MethodInvoker method = delegate
			{
				try
				{
					try
					{
						bindingSource.SuspendBinding();
						bindingSource.Clear();
						bindingSource.Add(new InfoRow(Strings.DeviceNameText, session.GetDeviceName()));
						if (!string.IsNullOrEmpty(session.GetFirmwareId()))
						{
							bindingSource.Add(new InfoRow(Strings.FirmwareIDText, session.GetFirmwareId()));
						}
						if (!string.IsNullOrEmpty(session.GetHardwareId()))
						{
							bindingSource.Add(new InfoRow(Strings.HardwareIDText, session.GetHardwareId()));
						}
						if (!string.IsNullOrEmpty(session.GetSerialNumber()))
						{
							bindingSource.Add(new InfoRow(Strings.SerialNumberText, session.GetSerialNumber()));
						}
						bindingSource.Add(new InfoRow(Strings.VendorText, session.GetVendor()));
						if (ecuSelection.GetConnectionManager().GetSettings()
							.IsProtocolDetected())
						{
							bindingSource.Add(new InfoRow(Strings.ProtocolText, ValueFormatter.Format(ecuSelection.GetDataSource().GetActiveProtocol())));
						}
						if (standard != null)
						{
							bindingSource.Add(new InfoRow(Strings.OBDStandardText, standard.ToString()));
						}
					}
					finally
					{
						bindingSource.ResumeBinding();
					}
					// Stays false if the rebuild threw, so the next connected event tries again.
					infoLoaded = true;
				}
				catch (Exception ex)
				{
					ShowError(ex);
				}
			};
			UiDispatcher.InvokeOnUi(infoGrid, method);
		}

		private void ShowError(Exception ex)
		{
			errorBanner.DisplayError(ex);
		}

		/// <summary>
		/// Hardware info is read here on the event's thread; only the grid update is passed to the
		/// UI thread.
		/// </summary>
		private void OnDataChanged(object sender, DataChangedEventArgs e)
		{
			try
			{
				if (!e.IsConnected)
				{
					infoLoaded = false;
				}
				else if (!infoLoaded)
				{
					ScanSession session = ecuSelection.ReadHardwareInfo();
					VerificationResult standard = null;
					// A failed lookup of the OBD standard is ignored, and `as` yields null for a
					// value of another type. Either way the panel still shows, just without the
					// standard row.
					try
					{
						standard = ecuSelection.GetTestResults().GetResult(TestKey.Instance().ObdStandard).GetValue() as VerificationResult;
					}
					catch
					{
					}
					ShowDeviceInfo(session, standard);
				}
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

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
			components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			infoGrid = new DataGridView();
			descriptionColumn = new DataGridViewTextBoxColumn();
			valueColumn = new DataGridViewTextBoxColumn();
			bindingSource = new BindingSource(components);
			((ISupportInitialize)infoGrid).BeginInit();
			((ISupportInitialize)bindingSource).BeginInit();
			SuspendLayout();
			infoGrid.AllowUserToAddRows = false;
			infoGrid.AllowUserToDeleteRows = false;
			infoGrid.AutoGenerateColumns = false;
			infoGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			infoGrid.BackgroundColor = Color.WhiteSmoke;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			infoGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			infoGrid.ColumnHeadersHeight = 26;
			infoGrid.Columns.AddRange(descriptionColumn, valueColumn);
			infoGrid.DataSource = bindingSource;
			infoGrid.Dock = DockStyle.Fill;
			infoGrid.Location = new Point(0, 0);
			infoGrid.Margin = new Padding(6, 6, 6, 6);
			infoGrid.Name = PayloadLoader.InfoGridName();
			infoGrid.ReadOnly = true;
			infoGrid.RowHeadersVisible = false;
			infoGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			infoGrid.RowTemplate.DefaultCellStyle.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			infoGrid.RowTemplate.Height = 30;
			infoGrid.Size = new Size(1340, 713);
			infoGrid.TabIndex = 7;
			descriptionColumn.DataPropertyName = PayloadLoader.DescriptionPropertyName();
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Font = new Font(PayloadLoader.DefaultFontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			descriptionColumn.DefaultCellStyle = dataGridViewCellStyle2;
			descriptionColumn.HeaderText = PayloadLoader.DescriptionPropertyName();
			descriptionColumn.Name = PayloadLoader.DescriptionColumnName();
			descriptionColumn.ReadOnly = true;
			valueColumn.DataPropertyName = PayloadLoader.ValuePropertyName();
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Font = new Font(PayloadLoader.DefaultFontName(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			valueColumn.DefaultCellStyle = dataGridViewCellStyle3;
			valueColumn.FillWeight = 200f;
			valueColumn.HeaderText = PayloadLoader.ValuePropertyName();
			valueColumn.Name = PayloadLoader.ValueColumnName();
			valueColumn.ReadOnly = true;
			bindingSource.DataSource = typeof(InfoRow);
			base.AutoScaleDimensions = new SizeF(11f, 24f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(infoGrid);
			base.Margin = new Padding(6, 6, 6, 6);
			base.Name = PayloadLoader.DeviceInfoControlName();
			base.Size = new Size(1340, 713);
			((ISupportInitialize)infoGrid).EndInit();
			((ISupportInitialize)bindingSource).EndInit();
			ResumeLayout(false);
		}
	}
	/// <summary>
	/// One description/value pair bound to the grid in DeviceInfoPanel. Description is fixed at
	/// construction, while Value can be reassigned.
	/// </summary>
	public class InfoRow
	{
		private string description;

		private string value;

		public InfoRow(string description, string value)
		{
			this.description = description;
			this.value = value;
		}

		public string Description => description;

		public string Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}
	}
	public partial class DiagnosticsPage : UserControl, IPage, IConfigurable, IApplyResources, IResettable
	{
		private IAppContext context;

		private bool pageActive;

		private PidDataView pidView;

		private IContainer components;

		private TabControl tabControl;

		private TabPage troubleCodesPage;

		private TroubleCodesControl troubleCodes;

		private TabPage pidValuesPage;

		private TabPage freezeFramePage;

		private FreezeFrameView freezeFrame;

		private ImageList tabImages;

		private TabPage consolePage;

		private TerminalView terminal;

		private TabPage reportPage;

		private MonitorReportControl monitorReport;

		private TabPage onBoardTestsPage;

		private OnBoardTestControl onBoardTests;

		/// <summary>
		/// Wires every child view to the shared context, then sets the on-board tests tab from the
		/// current license and subscribes to later license changes.
		/// </summary>
		public DiagnosticsPage(IAppContext appContext)
		{
			InitializeComponent();
			ApplyResourceStrings();
			context = appContext;
			troubleCodes.SetVehicleContext(context);
			pidView.Attach(context);
			freezeFrame.SetContext(context);
			terminal.Attach(context);
			monitorReport.Initialize(context);
			UpdateOnBoardTestsTab();
			ApiClient.IsTrial.StateChanged += OnLicenseChanged;
		}

		/// <summary>
		/// With a standard-kind license, the tests control is attached and its tab is inserted just
		/// before the console tab, and the Contains check prevents a duplicate insert. Without such
		/// a license, the tab is removed.
		/// </summary>
		private void UpdateOnBoardTestsTab()
		{
			if (ApiClient.IsTrial.CurrentLicense.HasStandardKind)
			{
				onBoardTests.Attach(context);
				if (!tabControl.TabPages.Contains(onBoardTestsPage))
				{
					tabControl.TabPages.Insert(tabControl.TabPages.IndexOf(consolePage), onBoardTestsPage);
				}
			}
			else
			{
				tabControl.TabPages.Remove(onBoardTestsPage);
			}
		}

		public void ApplyResourceStrings()
		{
			troubleCodesPage.Text = Strings.TroubleCodesText;
			freezeFramePage.Text = Strings.FreezeFrameText;
			pidValuesPage.Text = Strings.PidValuesText;
			reportPage.Text = Strings.DiagnosticReportText;
			onBoardTestsPage.Text = Strings.OnBoardTestsText;
			consolePage.Text = Strings.ConsoleText;
		}

		public void Configure(Skin skin)
		{
			ThemeManager.ApplyTheme(this, skin);
			ThemeManager.ApplyTheme(reportPage, skin);
			ThemeManager.ApplyTheme(onBoardTestsPage, skin);
		}

		private void ShowError(Exception ex)
		{
			context.ErrorBanner.DisplayError(ex);
		}

		/// <summary>
		/// Each child view is active only while the page is active and its own tab is selected.
		/// Setting PageActive false therefore stops all of them at once.
		/// </summary>
		private void UpdateActiveTabs()
		{
			pidView.IsMonitoring = pageActive && tabControl.SelectedTab == pidValuesPage;
			troubleCodes.ReadRequested = pageActive && tabControl.SelectedTab == troubleCodesPage;
			freezeFrame.IsActive = pageActive && tabControl.SelectedTab == freezeFramePage;
			monitorReport.IsActive = pageActive && tabControl.SelectedTab == reportPage;
			onBoardTests.Active = pageActive && tabControl.SelectedTab == onBoardTestsPage;
		}

		public void Reset()
		{
			// The status bar shows a fixed prefix followed by the selected tab's caption.
			context.Status.SetMessage(PayloadLoader.DiagnosticsStatusPrefix() + tabControl.SelectedTab.Text);
		}

		public bool PageActive
		{
			get
			{
				return pageActive;
			}
			set
			{
				pageActive = value;
				UpdateActiveTabs();
			}
		}

		public void PageReactivated()
		{
		}

		private void OnSelectedTabChanged(object sender, EventArgs e)
		{
			try
			{
				// Any error shown for the previous tab is cleared before the new tab is activated.
				context.ErrorBanner.ClearError();
				UpdateActiveTabs();
				Reset();
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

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
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DiagnosticsPage));
			tabControl = new TabControl();
			troubleCodesPage = new TabPage();
			troubleCodes = new TroubleCodesControl();
			freezeFramePage = new TabPage();
			freezeFrame = new FreezeFrameView();
			pidValuesPage = new TabPage();
			pidView = new PidDataView();
			reportPage = new TabPage();
			monitorReport = new MonitorReportControl();
			onBoardTestsPage = new TabPage();
			onBoardTests = new OnBoardTestControl();
			consolePage = new TabPage();
			terminal = new TerminalView();
			tabImages = new ImageList(components);
			tabControl.SuspendLayout();
			troubleCodesPage.SuspendLayout();
			freezeFramePage.SuspendLayout();
			pidValuesPage.SuspendLayout();
			reportPage.SuspendLayout();
			onBoardTestsPage.SuspendLayout();
			consolePage.SuspendLayout();
			SuspendLayout();
			tabControl.Appearance = TabAppearance.FlatButtons;
			tabControl.Controls.Add(troubleCodesPage);
			tabControl.Controls.Add(freezeFramePage);
			tabControl.Controls.Add(pidValuesPage);
			tabControl.Controls.Add(reportPage);
			tabControl.Controls.Add(onBoardTestsPage);
			tabControl.Controls.Add(consolePage);
			tabControl.Dock = DockStyle.Fill;
			tabControl.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			tabControl.ImageList = tabImages;
			tabControl.ItemSize = new Size(58, 38);
			tabControl.Location = new Point(1, 2);
			tabControl.Name = PayloadLoader.TabControlName();
			tabControl.SelectedIndex = 0;
			tabControl.Size = new Size(936, 422);
			tabControl.TabIndex = 1;
			tabControl.SelectedIndexChanged += new EventHandler(OnSelectedTabChanged);
			troubleCodesPage.BackColor = SystemColors.MenuBar;
			troubleCodesPage.Controls.Add(troubleCodes);
			troubleCodesPage.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			troubleCodesPage.ImageKey = PayloadLoader.TroubleCodesImageKey();
			troubleCodesPage.Location = new Point(4, 42);
			troubleCodesPage.Name = PayloadLoader.TroubleCodesPageName();
			troubleCodesPage.Padding = new Padding(3);
			troubleCodesPage.Size = new Size(928, 376);
			troubleCodesPage.TabIndex = 0;
			troubleCodesPage.Text = PayloadLoader.TroubleCodesPageText();
			troubleCodesPage.UseVisualStyleBackColor = true;
			troubleCodes.Dock = DockStyle.Fill;
			troubleCodes.Location = new Point(3, 3);
			troubleCodes.Name = PayloadLoader.TroubleCodesControlName();
			troubleCodes.Size = new Size(922, 370);
			troubleCodes.TabIndex = 0;
			freezeFramePage.Controls.Add(freezeFrame);
			freezeFramePage.ImageKey = PayloadLoader.FreezeFrameImageKey();
			freezeFramePage.Location = new Point(4, 42);
			freezeFramePage.Name = PayloadLoader.FreezeFramePageName();
			freezeFramePage.Padding = new Padding(3);
			freezeFramePage.Size = new Size(928, 376);
			freezeFramePage.TabIndex = 7;
			freezeFramePage.Text = PayloadLoader.FreezeFramePageText();
			freezeFramePage.UseVisualStyleBackColor = true;
			freezeFrame.Dock = DockStyle.Fill;
			freezeFrame.Location = new Point(3, 3);
			freezeFrame.Margin = new Padding(2);
			freezeFrame.Name = PayloadLoader.FreezeFrameControlName();
			freezeFrame.Size = new Size(922, 370);
			freezeFrame.TabIndex = 0;
			pidValuesPage.Controls.Add(pidView);
			pidValuesPage.Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
			pidValuesPage.ImageKey = PayloadLoader.PidValuesImageKey();
			pidValuesPage.Location = new Point(4, 42);
			pidValuesPage.Name = PayloadLoader.PidValuesPageName();
			pidValuesPage.Padding = new Padding(3);
			pidValuesPage.Size = new Size(928, 376);
			pidValuesPage.TabIndex = 5;
			pidValuesPage.Text = PayloadLoader.PidValuesPageText();
			pidValuesPage.UseVisualStyleBackColor = true;
			pidView.Dock = DockStyle.Fill;
			pidView.Location = new Point(3, 3);
			pidView.Margin = new Padding(4, 4, 4, 4);
			pidView.Name = PayloadLoader.PidViewName();
			pidView.IsMonitoring = false;
			pidView.Size = new Size(922, 370);
			pidView.TabIndex = 0;
			reportPage.Controls.Add(monitorReport);
			reportPage.ImageKey = PayloadLoader.ReportImageKey();
			reportPage.Location = new Point(4, 42);
			reportPage.Name = PayloadLoader.ReportPageName();
			reportPage.Padding = new Padding(3);
			reportPage.Size = new Size(928, 376);
			reportPage.TabIndex = 10;
			reportPage.Text = PayloadLoader.ReportPageText();
			reportPage.UseVisualStyleBackColor = true;
			monitorReport.Dock = DockStyle.Fill;
			monitorReport.Location = new Point(3, 3);
			monitorReport.Margin = new Padding(4, 4, 4, 4);
			monitorReport.Name = PayloadLoader.ReportControlName();
			monitorReport.Size = new Size(922, 370);
			monitorReport.TabIndex = 0;
			onBoardTestsPage.Controls.Add(onBoardTests);
			onBoardTestsPage.ImageKey = PayloadLoader.OnBoardTestsImageKey();
			onBoardTestsPage.Location = new Point(4, 42);
			onBoardTestsPage.Name = PayloadLoader.OnBoardTestsPageName();
			onBoardTestsPage.Padding = new Padding(3);
			onBoardTestsPage.Size = new Size(928, 376);
			onBoardTestsPage.TabIndex = 11;
			onBoardTestsPage.Text = PayloadLoader.OnBoardTestsPageText();
			onBoardTestsPage.UseVisualStyleBackColor = true;
			onBoardTests.Dock = DockStyle.Fill;
			onBoardTests.Location = new Point(3, 3);
			onBoardTests.Margin = new Padding(4, 4, 4, 4);
			onBoardTests.Name = PayloadLoader.OnBoardTestsControlName();
			onBoardTests.Size = new Size(922, 370);
			onBoardTests.TabIndex = 0;
			consolePage.Controls.Add(terminal);
			consolePage.ImageKey = PayloadLoader.ConsoleImageKey();
			consolePage.Location = new Point(4, 42);
			consolePage.Name = PayloadLoader.ConsolePageName();
			consolePage.Padding = new Padding(3);
			consolePage.Size = new Size(928, 376);
			consolePage.TabIndex = 9;
			consolePage.Text = PayloadLoader.ConsolePageText();
			consolePage.UseVisualStyleBackColor = true;
			terminal.Dock = DockStyle.Fill;
			terminal.Location = new Point(3, 3);
			terminal.Name = PayloadLoader.TerminalName();
			terminal.Size = new Size(922, 370);
			terminal.TabIndex = 0;
			tabImages.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(PayloadLoader.ImageStreamKey());
			tabImages.TransparentColor = Color.Transparent;
			tabImages.Images.SetKeyName(0, PayloadLoader.PidValuesImageKey());
			tabImages.Images.SetKeyName(1, PayloadLoader.FreezeFrameImageKey());
			tabImages.Images.SetKeyName(2, PayloadLoader.TroubleCodesImageKey());
			tabImages.Images.SetKeyName(3, PayloadLoader.ConsoleImageKey());
			tabImages.Images.SetKeyName(4, PayloadLoader.ReportImageKey());
			tabImages.Images.SetKeyName(5, PayloadLoader.OnBoardTestsImageKey());
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoScroll = true;
			base.Controls.Add(tabControl);
			base.Margin = new Padding(2);
			base.Name = PayloadLoader.DiagnosticsControlName();
			base.Padding = new Padding(1, 2, 0, 0);
			base.Size = new Size(937, 424);
			tabControl.ResumeLayout(false);
			troubleCodesPage.ResumeLayout(false);
			freezeFramePage.ResumeLayout(false);
			pidValuesPage.ResumeLayout(false);
			reportPage.ResumeLayout(false);
			onBoardTestsPage.ResumeLayout(false);
			consolePage.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void OnLicenseChanged(object sender, EventArgs e)
		{
			// The license event can arrive off the UI thread, so the tab collection is changed
			// only through the UI dispatcher.
			UiDispatcher.InvokeOnUi(this, ApplyLicenseChange);
		}

		private void ApplyLicenseChange()
		{
			UpdateOnBoardTestsTab();
		}
	}
}
