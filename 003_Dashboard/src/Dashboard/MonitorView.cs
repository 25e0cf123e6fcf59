/*
 * Shows a readiness status as a grid of monitors, a MIL and stored-code summary, and a ready or
 * not-ready verdict judged against the standard picked in the toolbar combo box. AttachSession
 * must run before the other members are used: it stores the context, wires the link-change and
 * licence handlers, sets the button states, and loads and lists the standards. Device reads go
 * through ReadMonitorStatus, which fetches under a lock and then hands ApplyMonitorStatus to the
 * UI thread; a failure hands over ApplyClearedStatus instead. The readinessStatus field is the
 * shared state that save, export, the standard change and the MIL colour all read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Localization;
using Api;
using Core;
using Dispatch;
using Forms2;
using HostEvents;

namespace Dashboard
{
	/// <summary>
	/// A user control for displaying monitors.
	/// </summary>
	public partial class MonitorView : UserControl, IConfigurable, WelmeBex.Resources.IApplyResources
	{
		#region Fields
		/// <summary>
		/// These are computed once per type. FileVersion is stamped into each saved file, and the
		/// extension and filter are shared by the save and open dialogs, so both dialogs list the
		/// same kind of file.
		/// </summary>
		static readonly string FileVersion = PayloadLoader.dfy();
		static readonly string FileExtension = PayloadLoader.elw();
		/// <summary>
		/// The extension is passed as the only format argument, so a {0} placeholder in the filter
		/// text receives it.
		/// </summary>
		static readonly string FileFilter = string.Format(PayloadLoader.elx(), FileExtension);
		/// <summary>
		/// This is null until AttachSession runs, and most handlers dereference it.
		/// </summary>
		IAppContext appContext;
		EcuSelectionModel obd;
		/// <summary>
		/// This is the status on screen or last read. ReadMonitorStatus writes it under syncRoot,
		/// and openButton_Click and ApplyClearedStatus also write it. Save and export take a local
		/// copy before use.
		/// </summary>
		ReadinessStatus readinessStatus;
		/// <summary>
		/// This is true only while FillStandards rebuilds the combo box, so the selection changes
		/// that the rebuild causes are ignored by the change handler.
		/// </summary>
		bool updatingStandards;
		static readonly string TrialExpiredMessage = PayloadLoader.ely();
		/// <summary>
		/// Only ReadMonitorStatus locks on this, which serializes concurrent device reads.
		/// </summary>
		object syncRoot = new object();
		List<string> reasonList;
		/// <summary>
		/// This gates the automatic reads that run on activation and on link-open events.
		/// </summary>
		bool isActive;

		System.ComponentModel.IContainer components;
		TableLayoutPanel contentTable;
		Label readinessLabel;
		PictureBox readinessPicture;
		DataGridView monitorsGrid;
		BindingSource monitorsBindingSource;
		TableLayoutPanel summaryTable;
		Label milLabel;
		Label storedCodesLabel;
		DataGridViewTextBoxColumn nameColumn;
		DataGridViewTextBoxColumn continuousColumn;
		DataGridViewImageColumn availableColumn;
		DataGridViewImageColumn completeColumn;
		ToolStripContainer toolStripContainer;
		ToolStrip toolStrip;
		ToolStripButton saveButton;
		ToolStripSeparator separator1;
		ToolStripButton refreshButton;
		ToolStripSeparator separator2;
		ToolStripButton clearCodesButton;
		ToolStripSeparator separator3;
		ToolStripLabel standardLabel;
		ToolStripComboBox standardComboBox;
		ToolStripButton openButton;
		ToolStripButton exportButton;
		ToolStripSeparator separator4;
		Button reasonsButton;
		ToolStripButton editStandardsButton;
		ToolTip reasonsToolTip;
		TableLayoutPanel readinessTable;
		#endregion // Fields

		#region Construction
		/// <summary>
		/// Constructor for the <see cref="MonitorView"/> class.
		/// </summary>
		public MonitorView()
		{
			InitializeComponent();

			// Clicking the picture opens the same reasons dialog as the button. The tooltip shown
			// by Reasons points at the picture.
			readinessPicture.Click += new EventHandler(reasonsButton_Click);
			ApplyResourceStrings();
			// This hides the reasons button until a status that has reasons is displayed.
			Reasons = null;
		} // MonitorView()
		#endregion // Construction

		#region Methods
		/// <recstatus id="editing" version="2.1.9">
		/// <para>
		/// Initializes this instance.
		/// </para>
		/// </recstatus>
		/// <param name="appContext">
		/// An instance of the <see cref="IAppContext"/> interface.
		/// </param>
		public void AttachSession(IAppContext appContext)
		{
			// The window handle is created before any handler is attached, because those handlers
			// marshal their work to this control's UI thread.
			CreateHandle();

			this.appContext = appContext;
			obd = this.appContext.Obd;
			// The handler is registered before the link state is read. A change after this point
			// still reaches ApplyButtonStates, so the initial state below cannot miss it.
			obd.GetConnection().AddLinkChangedHandler(new EventHandler<DataChangedEventArgs>(OnCommunicationStatusChanged));
			// These are the same rules ApplyButtonStates uses; the open button keeps its designer
			// default here.
			refreshButton.Enabled = obd.GetConnection().IsLinkOpen();
			clearCodesButton.Enabled = refreshButton.Enabled;
			// Loading has to come before FillStandards so that the combo box lists the loaded set.
			LoadStandards();

            ApiClient.IsTrial.StateChanged += new EventHandler(OnLicenseStateChanged);

			FillStandards();
		} // AttachSession(IAppContext)

		void LoadStandards()
		{
            // With the licence feature, the standards come from StandardsFile when that file
            // exists; otherwise ReadinessStandards keeps what it already holds. Without the
            // feature, the standards are reset and the edit button is hidden.
            bool addinsAvailable = ApiClient.IsTrial.CurrentLicense.HasStandardKind;
            editStandardsButton.Visible = addinsAvailable;
            try
            {
                if (addinsAvailable)
                {
                    string settingsFile = StandardsFile;
                    if (System.IO.File.Exists(settingsFile))
                        ReadinessStandards.Load(settingsFile);
                }
                else
                    ReadinessStandards.Reset();
            }
            catch (Exception ex)
            {
                // The error goes to the banner and is not thrown. Both callers run only after
                // AttachSession has set appContext.
                DisplayError(ex);
            }
        } // LoadStandards()

		/// <recstatus id="ui" version="2.30.3">
		/// <para>
		/// Applies the resource strings to the form's controls.
		/// </para>
		/// </recstatus>
		public void ApplyResourceStrings()
		{
			// The constructor also calls this, so these localized headers replace the designer
			// texts.
			nameColumn.HeaderText = WelmeBex.Resources.General.Strings.NameText;
			continuousColumn.HeaderText = WelmeBex.Resources.General.Strings.ContinuousText;
			availableColumn.HeaderText = WelmeBex.Resources.General.Strings.AvailableText;
			completeColumn.HeaderText = WelmeBex.Resources.General.Strings.CompleteText;
			milLabel.Text = WelmeBex.Resources.General.Strings.MILText;
			storedCodesLabel.Text = WelmeBex.Resources.General.Strings.NumberOfStoredCodesText;
			saveButton.Text = WelmeBex.Resources.General.Strings.SaveText;
			openButton.Text = WelmeBex.Resources.General.Strings.OpenText;
			exportButton.Text = WelmeBex.Resources.General.Strings.ExportText;
			refreshButton.Text = WelmeBex.Resources.General.Strings.RefreshText;
            clearCodesButton.Text = WelmeBex.Resources.General.Strings.ClearTroubleCodesText;
			standardLabel.Text = WelmeBex.Resources.General.Strings.ReadinessStandardText;
			editStandardsButton.Text = WelmeBex.Resources.General.Strings.EditText;
		} // ApplyResourceStrings()

		/// <summary>
		/// Applies the given skin to this control.
		/// </summary>
		public void Configure(Skin skin)
		{
			// A skin can change label backgrounds. The MIL colour is recomputed afterwards because
			// its off colour copies storedCodesLabel.
			ThemeManager.ApplyToChildren(this, skin);
			UpdateMilColor();
		} // Configure(Skin)

		void UpdateMilColor()
		{
			// The label is orange when the MIL is on. Otherwise it copies storedCodesLabel's
			// background so that the summary row looks uniform.
			if (readinessStatus != null)
				milLabel.BackColor = (readinessStatus.IsMilOn() ? System.Drawing.Color.Orange : storedCodesLabel.BackColor);
			else
				milLabel.BackColor = storedCodesLabel.BackColor;
		} // UpdateMilColor()

		void ReadMonitorStatus()
		{
			// Serializes reads, so a refresh, a post-clear read and a connection-triggered read
			// never overwrite readinessStatus at the same time.
			lock (syncRoot)
			{
				try
				{
					// When the trial has expired, the status is cleared, the thread waits 3000 ms
					// and then throws. The catch below queues the cleared display and rethrows, so
					// the caller shows TrialExpiredMessage.
					if (MainForm.TrialExpired)
					{
						readinessStatus = null;
						System.Threading.Thread.Sleep(3000);
						throw new Exception(TrialExpiredMessage);
					}
					// Only a successful read replaces the field. An exception goes to the catch,
					// which queues ApplyClearedStatus (that method nulls the field) and rethrows
					// to the caller's handler.
					readinessStatus = obd.DiagnosticService.ReadReadinessStatus();
				}
				catch
				{
					ClearMonitorStatus();
					throw;
				}
			}
			// Runs outside the lock; the screen update is marshalled to the UI thread and reads readinessStatus
			// there.
			ShowMonitorStatus();
		} // ReadMonitorStatus()

		void ShowMonitorStatus()
		{
			UiDispatcher.InvokeOnUi(this, new MethodInvoker(ApplyMonitorStatus));
		} // ShowMonitorStatus()

		string FormatMilText(ReadinessStatus status)
		{
			// On or Off text is the single argument of the PayloadLoader.ena format. Both the
			// screen and the text export use this.
			return string.Format(PayloadLoader.ena(), (status.IsMilOn() ? WelmeBex.Resources.General.Strings.OnText : WelmeBex.Resources.General.Strings.OffText));
		} // FormatMilText(ReadinessStatus)

		string FormatCodeCountText(ReadinessStatus status)
		{
			return String.Format(WelmeBex.Resources.General.Strings.NumberOfTroubleCodesText, status.GetStoredCodeCount());
		} // FormatCodeCountText(ReadinessStatus)

		void ClearMonitorStatus()
		{
			UiDispatcher.InvokeOnUi(this, new MethodInvoker(ApplyClearedStatus));
		} // ClearMonitorStatus()

		void ExportReport(string filePath)
		{
			// Takes one copy of readinessStatus so a concurrent read or clear cannot switch the status part-way
			// through the report.
			ReadinessStatus status = readinessStatus;
			// Export without a status throws here, and exportButton_Click shows the message in the
			// banner.
			if (status == null)
				throw new InvalidOperationException(WelmeBex.Resources.General.Strings.MonitorStatusNotAvailableErrorMessage);
            // FileMode.Create replaces an existing file. The using blocks dispose the writer
            // before the stream.
            using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
            {
                // Write the report text to the output file.
                using (var sw = new System.IO.StreamWriter(fs))
                {
                    // Handle HTML format.
                    if (System.IO.Path.GetExtension(filePath).ToLower().Equals(PayloadLoader.dxe()))
                    {
                        // Create and format the report text.
                        var report = new Html.HtmlPage(WelmeBex.Resources.General.Strings.MonitorStatusReportText);
                        report.Add(new Html.HtmlParagraph());
                        report.Add(new Html.HtmlParagraph(String.Format(PayloadLoader.dhb(), WelmeBex.Resources.General.Strings.DateText, System.DateTime.Now)));
                        report.Add(new Html.HtmlParagraph());
                        // The HTML body comes from ReportHtml.CreateReport with the combo box's
                        // standard, so the verdict matches what is on screen.
                        report.AddRange(DiagnosticReports.ReportHtml.CreateReport(status, SelectedStandard));

                        // Write the report text to the output file.
                        sw.Write(report.ToHtml());
                    }

                    // Handle text format.
                    else
                    {
                        sw.WriteLine(PayloadLoader.dxf());
                        sw.WriteLine(String.Format(PayloadLoader.dxg(), WelmeBex.Resources.General.Strings.MonitorStatusReportText));
                        sw.WriteLine(PayloadLoader.dxf());
                        sw.WriteLine(String.Format(PayloadLoader.emx(), WelmeBex.Resources.General.Strings.DateText, DateTime.Now));
                        sw.WriteLine();
                        // The same PayloadLoader.emy format is used for the header and for each
                        // monitor row, so the columns line up.
                        sw.WriteLine(String.Format(PayloadLoader.emy(), WelmeBex.Resources.General.Strings.NameText, WelmeBex.Resources.General.Strings.ContinuousText, WelmeBex.Resources.General.Strings.AvailableText, WelmeBex.Resources.General.Strings.CompleteText));
                        sw.WriteLine(PayloadLoader.emz());
                        foreach (ReadinessMonitor m in status.GetMonitors().ToArray())
                        {
                            // ItemStatus is the same wrapper the grid binds to, so the file and
                            // the grid show the same Name and Continuous values.
                            var monitor = new ItemStatus(m);
                            sw.WriteLine(String.Format(PayloadLoader.emy(), monitor.Name, monitor.Continuous, YesNoText(monitor.IsAvailable), YesNoText(monitor.IsComplete)));
                        }
                        sw.WriteLine();
                        sw.WriteLine(FormatMilText(status));
                        sw.WriteLine(FormatCodeCountText(status));
                        List<string> monitorStatusReasons;
                        string ready;
                        // Only the verdict line is written; the reasons returned here are not used
                        // in the text report.
                        if (IsVehicleReady(status, out monitorStatusReasons))
                            ready = WelmeBex.Resources.General.Strings.ReadinessVehicleReady;
                        else
                            ready = WelmeBex.Resources.General.Strings.ReadinessVehicleNotReady;
                        sw.WriteLine(ready);
                    }
                }
            }
        } // ExportReport(string)

		void SaveStatus(string filePath)
		{
            // When there is no status, nothing is written and no error is raised.
            ReadinessStatus status = readinessStatus;
            if (status != null)
                using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                {
                    // The writer produces UTF-8 with two-space indentation and no namespace
                    // handling.
                    var xw = new System.Xml.XmlTextWriter(fs, System.Text.Encoding.UTF8);
                    xw.Formatting = System.Xml.Formatting.Indented;
                    xw.Indentation = 2;
                    xw.Namespaces = false;
                    xw.WriteStartDocument();

                    // The invariant culture makes the written values independent of the user's
                    // locale. Its name is stored as an attribute so that LoadStatus reads the
                    // values back with the same culture.
                    var culture = System.Globalization.CultureInfo.InvariantCulture;
                    xw.WriteStartElement(PayloadLoader.dhc());
                    xw.WriteAttributeString(PayloadLoader.dhd(), culture.Name);
                    xw.WriteAttributeString(PayloadLoader.dhe(), FileVersion);
                    status.WriteXml(xw, culture);
                    xw.WriteEndElement();
                    // Close ends the document and flushes it before the using block disposes the
                    // stream.
                    xw.Close();
                }
        } // SaveStatus(string)

		ReadinessStatus LoadStatus(string filePath)
		{
			ReadinessStatus result = null;
			using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			{
				var doc = new System.Xml.XmlDocument();
				// With no resolver, external DTDs or entities referenced by the file are not
				// fetched during Load.
				doc.XmlResolver = null;
				doc.Load(fs);
				// The root is found by the same PayloadLoader.dhc name that SaveStatus writes. A
				// file without that element yields null.
				System.Xml.XmlNode xn = Support.XmlNodeLocator.FindNode(PayloadLoader.dhc(), doc.ChildNodes);
				if (xn != null)
				{
					// The culture named in the PayloadLoader.dhd attribute is the one SaveStatus
					// recorded, and ReadXml parses values with it.
					System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(xn.Attributes[PayloadLoader.dhd()].Value);
					result = ReadinessStatus.ReadXml(xn, culture);
				}
			}
			return result;
		} // LoadStatus(string)

		bool IsVehicleReady(ReadinessStatus status, out List<string> reasons)
		{
			// The verdict and reasons depend on SelectedStandard, so changing the combo box
			// changes the outcome for the same status.
			return status.IsReady(SelectedStandard, out reasons);
		} // IsVehicleReady(ReadinessStatus, out List<string>)

		static string YesNoText(bool monitorState)
		{
			return monitorState ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText;
		} // YesNoText(bool)

		static string YesNoCellText(bool monitorState)
		{
			return monitorState ? String.Format(PayloadLoader.emv(), WelmeBex.Resources.General.Strings.YesText) : String.Format(PayloadLoader.emw(), WelmeBex.Resources.General.Strings.NoText);
		} // YesNoCellText(bool)

		void DisplayError(Exception ex)
		{
			// This needs appContext, so it only works after AttachSession.
			appContext.ErrorBanner.DisplayError(ex);
		} // DisplayError(Exception)

        void ShowReasons(List<string> reasons)
        {
            // Create and format the report text.
            var report = new Html.HtmlPage(null);
            report.SetContentSize(1);
            report.AddRange(DiagnosticReports.ReportHtml.CreateReasonList(reasons));

            // Write the report to a temporary file.
            string reportFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), PayloadLoader.emu());
            using (var sw = new System.IO.StreamWriter(reportFile))
            {
                sw.Write(report.ToHtml());
            }

            // Create, initialize, and display the dialog box.
            using (var dlg = new DialogHost(OverlayMode.Resizable))
            {
                ReasonsBrowser tab = new ReasonsBrowser();
                // The writer above is already disposed, so the browser opens a complete file.
                tab.Navigate(reportFile);
                dlg.SetContent(tab);
                dlg.ShowDialog(this);
            }
        } // ShowReasons(List<string>)

		void FillStandards()
		{
			try
			{
				// The flag is set inside try and cleared in finally, so a failed fill does not
				// leave the change handler muted.
				updatingStandards = true;
				// The profile name holds the last chosen standard's name
				// (standardComboBox_SelectedIndexChanged writes it), and it is used to reselect
				// that standard.
				string grpName = appContext.Toolbar.Profile.Name;
				standardComboBox.Items.Clear(); 
				foreach (ModuleInfo g in ReadinessStandards.GetAll()) 
				{ 
				   int idx = standardComboBox.Items.Add(g); 
				   // If several standards share the name, the last match wins, because each later
				   // match overwrites SelectedIndex.
				   if (g.GetName().Equals(grpName)) 
				      standardComboBox.SelectedIndex = idx; 
				} 
				// With no match, the first standard is chosen. With an empty list, setting index 0
				// throws ArgumentOutOfRangeException, and that exception leaves this method after
				// the finally block runs.
				if (standardComboBox.SelectedIndex == -1) 
				   standardComboBox.SelectedIndex = 0; 
			} 
			finally
			{ 
				updatingStandards = false;
			}
		} // FillStandards()

		void ApplyMonitorStatus()
		{
			try
			{
				// Binding is suspended while the list is cleared and refilled, so the grid does
				// not update for each item. The finally block resumes it even when the refill
				// fails.
				monitorsBindingSource.SuspendBinding();
				try
				{
					monitorsBindingSource.Clear();
					foreach (ReadinessMonitor m in readinessStatus.GetMonitors().ToArray())
						monitorsBindingSource.Add(new ItemStatus(m));
				}
				finally
				{
					monitorsBindingSource.ResumeBinding();
				}
				milLabel.Text = FormatMilText(readinessStatus);
				UpdateMilColor();
				storedCodesLabel.Text = FormatCodeCountText(readinessStatus);
				List<string> monitorStatusReasons;
				// The label and the picture follow the same verdict, and the reasons from it feed
				// the Reasons property below.
				if (IsVehicleReady(readinessStatus, out monitorStatusReasons))
				{
					readinessLabel.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleReady;
					readinessPicture.Image = Images.BitmapImage058;
				}
				else
				{
					readinessLabel.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleNotReady;
					readinessPicture.Image = Images.BitmapImage173;
				}
				Reasons = monitorStatusReasons;
				// Save and export are enabled only once a status has been displayed;
				// ApplyClearedStatus disables them again.
				saveButton.Enabled = true;
				exportButton.Enabled = true;
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // ApplyMonitorStatus()

		void ApplyClearedStatus()
		{
			try
			{
				monitorsBindingSource.Clear();
				// Clearing readinessStatus here also disables save and export and removes the lamp colour
				// through UpdateMilColor.
				readinessStatus = null;
				Reasons = null;
				milLabel.Text = string.Empty;
				UpdateMilColor();
				storedCodesLabel.Text = string.Empty;
				readinessLabel.Text = string.Empty;
				readinessPicture.Image = null;
				saveButton.Enabled = false;
				exportButton.Enabled = false;
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // ApplyClearedStatus()

		/// <summary>
		/// IsActive runs this in the background. It catches what ReadMonitorStatus rethrows, so the
		/// failure reaches the error banner.
		/// </summary>
		void ReadMonitorStatusSafe()
		{
			try
			{
				ReadMonitorStatus();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // ReadMonitorStatusSafe()

		/// <summary>
		/// The refresh button runs this in the background, with the same catch-and-banner handling
		/// as ReadMonitorStatusSafe.
		/// </summary>
		void RefreshMonitorStatus()
		{
			try
			{
				ReadMonitorStatus();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // RefreshMonitorStatus()

		void ReloadStandards()
		{
			// This reloads the standards without FillStandards, so the combo box keeps its current
			// items.
			LoadStandards();
		} // ReloadStandards()

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		} // Dispose(bool)

		/// <summary>
		/// Builds the layout. A ToolStripContainer's top panel holds the toolbar, and its content
		/// is a two-row table: the monitors grid above a 170-pixel summary holding the MIL label,
		/// the stored-code label and a row with the readiness picture, text and reasons button.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle continuousStyle = new DataGridViewCellStyle();
			toolStripContainer = new ToolStripContainer();
			contentTable = new TableLayoutPanel();
			monitorsGrid = new DataGridView();
			nameColumn = new DataGridViewTextBoxColumn();
			continuousColumn = new DataGridViewTextBoxColumn();
			availableColumn = new DataGridViewImageColumn();
			completeColumn = new DataGridViewImageColumn();
			monitorsBindingSource = new BindingSource(components);
			summaryTable = new TableLayoutPanel();
			milLabel = new Label();
			storedCodesLabel = new Label();
			readinessTable = new TableLayoutPanel();
			readinessPicture = new PictureBox();
			readinessLabel = new Label();
			reasonsButton = new Button();
			toolStrip = new ToolStrip();
			saveButton = new ToolStripButton();
			openButton = new ToolStripButton();
			exportButton = new ToolStripButton();
			separator1 = new ToolStripSeparator();
			refreshButton = new ToolStripButton();
			separator2 = new ToolStripSeparator();
			clearCodesButton = new ToolStripButton();
			separator3 = new ToolStripSeparator();
			standardLabel = new ToolStripLabel();
			standardComboBox = new ToolStripComboBox();
			editStandardsButton = new ToolStripButton();
			separator4 = new ToolStripSeparator();
			reasonsToolTip = new ToolTip(components);
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.TopToolStripPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			contentTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(monitorsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(monitorsBindingSource)).BeginInit();
			summaryTable.SuspendLayout();
			readinessTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(readinessPicture)).BeginInit();
			toolStrip.SuspendLayout();
			SuspendLayout();
			// 
			// toolStripContainer
			// 
			toolStripContainer.ContentPanel.Controls.Add(contentTable);
			toolStripContainer.ContentPanel.Margin = new Padding(6);
			toolStripContainer.ContentPanel.Size = new Size(1600, 737);
			toolStripContainer.Dock = DockStyle.Fill;
			toolStripContainer.Location = new Point(0, 0);
			toolStripContainer.Margin = new Padding(6);
			toolStripContainer.Name = PayloadLoader.dgb();
			toolStripContainer.Size = new Size(1600, 777);
			toolStripContainer.TabIndex = 1;
			toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
			// 
			// contentTable
			// 
			contentTable.ColumnCount = 1;
			contentTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			contentTable.Controls.Add(monitorsGrid, 0, 0);
			contentTable.Controls.Add(summaryTable, 0, 1);
			contentTable.Dock = DockStyle.Fill;
			contentTable.Location = new Point(0, 0);
			contentTable.Margin = new Padding(6);
			contentTable.Name = PayloadLoader.dgc();
			contentTable.RowCount = 2;
			contentTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			contentTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
			contentTable.Size = new Size(1600, 737);
			contentTable.TabIndex = 0;
			// 
			// monitorsGrid
			// 
			monitorsGrid.AllowUserToAddRows = false;
			monitorsGrid.AllowUserToDeleteRows = false;
			monitorsGrid.AutoGenerateColumns = false;
			monitorsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			monitorsGrid.BackgroundColor = Color.WhiteSmoke;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font(PayloadLoader.ddb(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			monitorsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
			monitorsGrid.ColumnHeadersHeight = 26;
			monitorsGrid.Columns.AddRange(new DataGridViewColumn[] { nameColumn, continuousColumn, availableColumn, completeColumn });
			monitorsGrid.DataSource = monitorsBindingSource;
			monitorsGrid.Dock = DockStyle.Fill;
			monitorsGrid.Location = new Point(0, 2);
			monitorsGrid.Margin = new Padding(0, 2, 0, 0);
			monitorsGrid.Name = PayloadLoader.elz();
			monitorsGrid.RowHeadersVisible = false;
			monitorsGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			monitorsGrid.RowTemplate.DefaultCellStyle.Font = new Font(PayloadLoader.ddb(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			monitorsGrid.RowTemplate.Height = 25;
			monitorsGrid.Size = new Size(1600, 545);
			monitorsGrid.TabIndex = 8;
			// 
			// nameColumn
			// 
			nameColumn.DataPropertyName = PayloadLoader.dcx();
			nameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			nameColumn.DefaultCellStyle = nameStyle;
			nameColumn.FillWeight = 200F;
			nameColumn.HeaderText = PayloadLoader.dcx();
			nameColumn.Name = PayloadLoader.ddk();
			nameColumn.ReadOnly = true;
			// 
			// continuousColumn
			// 
			continuousColumn.DataPropertyName = PayloadLoader.ema();
			continuousStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			continuousColumn.DefaultCellStyle = continuousStyle;
			continuousColumn.FillWeight = 80F;
			continuousColumn.HeaderText = PayloadLoader.ema();
			continuousColumn.Name = PayloadLoader.ema();
			continuousColumn.ReadOnly = true;
			// 
			// availableColumn
			// 
			availableColumn.DataPropertyName = PayloadLoader.eew();
			availableColumn.FillWeight = 80F;
			availableColumn.HeaderText = PayloadLoader.eew();
			availableColumn.Name = PayloadLoader.eew();
			availableColumn.ReadOnly = true;
			availableColumn.Resizable = DataGridViewTriState.True;
			// 
			// completeColumn
			// 
			completeColumn.DataPropertyName = PayloadLoader.emb();
			completeColumn.FillWeight = 80F;
			completeColumn.HeaderText = PayloadLoader.emb();
			completeColumn.Name = PayloadLoader.emb();
			completeColumn.ReadOnly = true;
			completeColumn.Resizable = DataGridViewTriState.True;
			// 
			// monitorsBindingSource
			// 
			monitorsBindingSource.DataSource = typeof(ItemStatus);
			// 
			// summaryTable
			// 
			summaryTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			summaryTable.ColumnCount = 2;
			summaryTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
			summaryTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			summaryTable.Controls.Add(milLabel, 0, 0);
			summaryTable.Controls.Add(storedCodesLabel, 1, 0);
			summaryTable.Controls.Add(readinessTable, 0, 1);
			summaryTable.Dock = DockStyle.Fill;
			summaryTable.Location = new Point(0, 549);
			summaryTable.Margin = new Padding(0, 2, 0, 0);
			summaryTable.Name = PayloadLoader.emc();
			summaryTable.RowCount = 2;
			summaryTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			summaryTable.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			summaryTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			summaryTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			summaryTable.Size = new Size(1600, 188);
			summaryTable.TabIndex = 0;
			// 
			// milLabel
			// 
			milLabel.AutoSize = true;
			milLabel.Dock = DockStyle.Fill;
			milLabel.Font = new Font(PayloadLoader.ddb(), 10.8F);
			milLabel.ImeMode = ImeMode.NoControl;
			milLabel.Location = new Point(1, 1);
			milLabel.Margin = new Padding(0);
			milLabel.Name = PayloadLoader.emd();
			milLabel.Size = new Size(160, 92);
			milLabel.TabIndex = 0;
			milLabel.Text = PayloadLoader.eme();
			milLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// storedCodesLabel
			// 
			storedCodesLabel.AutoSize = true;
			storedCodesLabel.Dock = DockStyle.Fill;
			storedCodesLabel.Font = new Font(PayloadLoader.ddb(), 10.8F);
			storedCodesLabel.ImeMode = ImeMode.NoControl;
			storedCodesLabel.Location = new Point(166, 1);
			storedCodesLabel.Margin = new Padding(4, 0, 4, 0);
			storedCodesLabel.Name = PayloadLoader.emf();
			storedCodesLabel.Size = new Size(1429, 92);
			storedCodesLabel.TabIndex = 1;
			storedCodesLabel.Text = PayloadLoader.emg();
			storedCodesLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// readinessTable
			// 
			readinessTable.ColumnCount = 3;
			summaryTable.SetColumnSpan(readinessTable, 2);
			readinessTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
			readinessTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			readinessTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
			readinessTable.Controls.Add(readinessPicture, 0, 0);
			readinessTable.Controls.Add(readinessLabel, 1, 0);
			readinessTable.Controls.Add(reasonsButton, 2, 0);
			readinessTable.Dock = DockStyle.Fill;
			readinessTable.Location = new Point(1, 94);
			readinessTable.Margin = new Padding(0);
			readinessTable.Name = PayloadLoader.emh();
			readinessTable.RowCount = 2;
			readinessTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
			readinessTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			readinessTable.Size = new Size(1598, 93);
			readinessTable.TabIndex = 3;
			// 
			// readinessPicture
			// 
			readinessPicture.Dock = DockStyle.Fill;
			readinessPicture.ImeMode = ImeMode.NoControl;
			readinessPicture.Location = new Point(6, 6);
			readinessPicture.Margin = new Padding(6);
			readinessPicture.Name = PayloadLoader.emi();
			readinessPicture.Size = new Size(148, 58);
			readinessPicture.SizeMode = PictureBoxSizeMode.CenterImage;
			readinessPicture.TabIndex = 1;
			readinessPicture.TabStop = false;
			// 
			// readinessLabel
			// 
			readinessLabel.AutoSize = true;
			readinessLabel.Dock = DockStyle.Fill;
			readinessLabel.Font = new Font(PayloadLoader.ddb(), 11.25F);
			readinessLabel.ImeMode = ImeMode.NoControl;
			readinessLabel.Location = new Point(166, 0);
			readinessLabel.Margin = new Padding(6, 0, 6, 0);
			readinessLabel.Name = PayloadLoader.emj();
			readinessLabel.Size = new Size(1266, 70);
			readinessLabel.TabIndex = 0;
			readinessLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// reasonsButton
			// 
			reasonsButton.Dock = DockStyle.Fill;
			reasonsButton.FlatAppearance.BorderSize = 0;
			reasonsButton.FlatStyle = FlatStyle.Flat;
			reasonsButton.Image = Images.BitmapImage076;
			reasonsButton.ImeMode = ImeMode.NoControl;
			reasonsButton.Location = new Point(1444, 6);
			reasonsButton.Margin = new Padding(6);
			reasonsButton.Name = PayloadLoader.emk();
			reasonsButton.Size = new Size(148, 58);
			reasonsButton.TabIndex = 2;
			reasonsButton.UseVisualStyleBackColor = true;
			reasonsButton.Click += new EventHandler(reasonsButton_Click);
			// 
			// toolStrip
			// 
			toolStrip.Dock = DockStyle.None;
			toolStrip.ImageScalingSize = new Size(32, 32);
			toolStrip.Items.AddRange(new ToolStripItem[] { saveButton, openButton, exportButton, separator1, refreshButton, separator2, clearCodesButton, separator3, standardLabel, standardComboBox, editStandardsButton, separator4 });
			toolStrip.Location = new Point(0, 0);
			toolStrip.Name = PayloadLoader.dgj();
			toolStrip.Size = new Size(1600, 40);
			toolStrip.Stretch = true;
			toolStrip.TabIndex = 0;
			// 
			// saveButton
			// 
			saveButton.Enabled = false;
			saveButton.Image = Images.BitmapImage147;
			saveButton.ImageTransparentColor = Color.Magenta;
			saveButton.Name = PayloadLoader.dgk();
			saveButton.Size = new Size(101, 37);
			saveButton.Text = PayloadLoader.dgl();
			saveButton.Click += new EventHandler(saveButton_Click);
			// 
			// openButton
			// 
			openButton.Image = Images.BitmapImage108;
			openButton.ImageTransparentColor = Color.Magenta;
			openButton.Name = PayloadLoader.dgm();
			openButton.Size = new Size(110, 37);
			openButton.Text = PayloadLoader.dgn();
			openButton.Click += new EventHandler(openButton_Click);
			// 
			// exportButton
			// 
			exportButton.Enabled = false;
			exportButton.Image = Images.BitmapImage065;
			exportButton.ImageTransparentColor = Color.Magenta;
			exportButton.Name = PayloadLoader.dgo();
			exportButton.Size = new Size(118, 37);
			exportButton.Text = PayloadLoader.dgp();
			exportButton.Click += new EventHandler(exportButton_Click);
			// 
			// separator1
			// 
			separator1.Name = PayloadLoader.dgq();
			separator1.Size = new Size(6, 40);
			// 
			// refreshButton
			// 
			refreshButton.Image = Images.BitmapImage140;
			refreshButton.ImageTransparentColor = Color.Magenta;
			refreshButton.Name = PayloadLoader.dgr();
			refreshButton.Size = new Size(130, 37);
			refreshButton.Text = PayloadLoader.dgs();
			refreshButton.Click += new EventHandler(refreshButton_Click);
			// 
			// separator2
			// 
			separator2.Name = PayloadLoader.dgt();
			separator2.Size = new Size(6, 40);
			// 
			// clearCodesButton
			// 
			clearCodesButton.Image = Images.BitmapImage015;
			clearCodesButton.ImageTransparentColor = Color.Magenta;
			clearCodesButton.Name = PayloadLoader.elq();
			clearCodesButton.Size = new Size(265, 37);
			clearCodesButton.Text = PayloadLoader.dxb();
			clearCodesButton.Click += new EventHandler(clearCodesButton_Click);
			// 
			// separator3
			// 
			separator3.Name = PayloadLoader.dgx();
			separator3.Size = new Size(6, 40);
			// 
			// standardLabel
			// 
			standardLabel.Name = PayloadLoader.eml();
			standardLabel.Size = new Size(109, 37);
			standardLabel.Text = PayloadLoader.emm();
			// 
			// standardComboBox
			// 
			standardComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			standardComboBox.Name = PayloadLoader.emn();
			standardComboBox.Size = new Size(220, 40);
			standardComboBox.SelectedIndexChanged += new EventHandler(standardComboBox_SelectedIndexChanged);
			// 
			// editStandardsButton
			// 
			editStandardsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			editStandardsButton.Image = Images.BitmapImage056;
			editStandardsButton.ImageScaling = ToolStripItemImageScaling.None;
			editStandardsButton.ImageTransparentColor = Color.Magenta;
			editStandardsButton.Name = PayloadLoader.emo();
			editStandardsButton.Size = new Size(23, 37);
			editStandardsButton.Text = PayloadLoader.emp();
			editStandardsButton.Click += new EventHandler(editStandardsButton_Click);
			// 
			// separator4
			// 
			separator4.Name = PayloadLoader.emq();
			separator4.Size = new Size(6, 40);
			// 
			// reasonsToolTip
			// 
			reasonsToolTip.IsBalloon = true;
			reasonsToolTip.ToolTipIcon = ToolTipIcon.Info;
			// 
			// MonitorView
			// 
			AutoScaleDimensions = new SizeF(12F, 25F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(toolStripContainer);
			Margin = new Padding(6);
			Name = PayloadLoader.emr();
			Size = new Size(1600, 777);
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.PerformLayout();
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			contentTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(monitorsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(monitorsBindingSource)).EndInit();
			summaryTable.ResumeLayout(false);
			summaryTable.PerformLayout();
			readinessTable.ResumeLayout(false);
			readinessTable.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(readinessPicture)).EndInit();
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			ResumeLayout(false);
		} // InitializeComponent()
		#endregion // Methods

		#region Properties
		List<string> Reasons 
		{
			get { return reasonList; }
			set
			{
				reasonList = value;
				// Both null and an empty list hide the button; at least one reason shows it.
				reasonsButton.Visible = (reasonList != null && reasonList.Count > 0);
				if (reasonsButton.Visible)
				{
					reasonsToolTip.ToolTipTitle = null;
					reasonsToolTip.ToolTipIcon = ToolTipIcon.None;
					reasonsToolTip.IsBalloon = true;
					reasonsToolTip.SetToolTip(readinessPicture, WelmeBex.Resources.General.Strings.ClickHereForMoreInformationText);
					// Each assignment of a non-empty list pops the balloon over the picture for
					// 5000 ms.
					reasonsToolTip.Show(WelmeBex.Resources.General.Strings.ClickHereForMoreInformationText, readinessPicture, (int)5000);
				}
			}
		} // Reasons

		/// <summary>
		/// Adds each ancestor's Location until a control has no parent. For a control in a panel at
		/// (10,20) that sits in a form at (100,50), a point (5,5) becomes (115,75).
		/// </summary>
		void OffsetToParent(Control control, ref Point point)
		{
			if (control.Parent != null)
			{
				point.Offset(control.Parent.Location);
				OffsetToParent(control.Parent, ref point);
			}
		} // OffsetToParent(Control, ref Point)

		string DefaultFolder
		{
			// The initial folder for the save and open dialogs comes from appContext.ThemeName.
			get { return appContext.ThemeName; }
		} // DefaultFolder

		string StandardsFile
		{
			// The file name from PayloadLoader.emt is combined with appContext.ProductName, so the
			// path is relative unless ProductName is rooted.
			get { return System.IO.Path.Combine(appContext.ProductName, PayloadLoader.emt()); }
		} // StandardsFile

		ModuleInfo SelectedStandard
		{
			// The as cast yields null when nothing is selected.
			get { return standardComboBox.SelectedItem as ModuleInfo; }
		} // SelectedStandard

		/// <recstatus id="ui" version="2.30.3">
		/// <para>
		/// When set to true, marks this <see cref="MonitorView"/> as active and reads the monitor status.
		/// </para>
		/// </recstatus>
		public bool IsActive
		{
			get { return isActive; }
			set
			{
				// Only a change of value acts, so setting true twice triggers at most one read.
				if (isActive != value)
				{
					isActive = value;
					// A read starts only when the link is open and the view becomes active. It
					// runs in the background through ReadMonitorStatusSafe.
					if (obd.GetConnection().IsLinkOpen() && (isActive && CanReadAutomatically))
						UiDispatcher.RunInBackground(new MethodInvoker(ReadMonitorStatusSafe));
				}
			}
		} // IsActive

		bool CanReadAutomatically
		{
            get { return true; }
		} // CanReadAutomatically
		#endregion // Properties

		#region Event Handlers
		void saveButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Each user action first clears the banner, so only this action's error stays
				// visible.
				appContext.ErrorBanner.ClearError();

				using (var dlg = new System.Windows.Forms.SaveFileDialog())
				{
					dlg.InitialDirectory = DefaultFolder; 
					dlg.FileName = PayloadLoader.ems();
					dlg.DefaultExt = FileExtension;
					dlg.Filter = FileFilter;
					// Cancelling does nothing. SaveStatus also writes nothing when there is no
					// status.
					if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
						SaveStatus(dlg.FileName);
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // saveButton_Click(object, EventArgs)

		void openButton_Click(object sender, EventArgs e)
		{
			try
			{
				appContext.ErrorBanner.ClearError();

				using (var dlg = new System.Windows.Forms.OpenFileDialog())
				{
					dlg.InitialDirectory = DefaultFolder; 
					dlg.FileName = PayloadLoader.ems();
					dlg.DefaultExt = FileExtension;
					dlg.Filter = FileFilter;
					if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					{
						// The loaded status replaces the field directly and then goes through the
						// same display path as a device read.
						readinessStatus = LoadStatus(dlg.FileName);
						ShowMonitorStatus();
					}
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // openButton_Click(object, EventArgs)

		void exportButton_Click(object sender, EventArgs e)
		{
			try
			{
				appContext.ErrorBanner.ClearError();

				using (var dlg = new SaveFileDialog())
				{
					dlg.FileName = PayloadLoader.ems();
					// The export filter is separate from the save filter; ExportReport picks HTML
					// or text from the chosen extension.
					dlg.Filter = PayloadLoader.dih();
					if ((dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) && (!string.IsNullOrEmpty(dlg.FileName)))
						ExportReport(dlg.FileName);
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // exportButton_Click(object, EventArgs)

		void OnCommunicationStatusChanged(object sender, DataChangedEventArgs e)
		{
			// The state object carries this view and the event arguments into ApplyButtonStates on
			// the UI thread.
			var lambda = new StatusUpdateState();
			lambda.owner = this;
			lambda.args = e;
			try
			{
				// Button states are updated first. Then, only when connected and active, the
				// status is read on the event's own thread. A disconnect leaves the displayed
				// status as it is.
				UiDispatcher.InvokeOnUi(this, new MethodInvoker(lambda.ApplyButtonStates));
				if (lambda.args.IsConnected && isActive)
					ReadMonitorStatus();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // OnCommunicationStatusChanged(object, DataChangedEventArgs)

		void refreshButton_Click(object sender, EventArgs e)
		{
			try
			{
				appContext.ErrorBanner.ClearError();
				// The read runs in the background, so this catch covers only the scheduling; read
				// errors are handled inside RefreshMonitorStatus.
				UiDispatcher.RunInBackground(new MethodInvoker(RefreshMonitorStatus));
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // refreshButton_Click(object, EventArgs)

		void clearCodesButton_Click(object sender, EventArgs e)
		{
			try
			{
				appContext.ErrorBanner.ClearError();
				// TroubleCodeClearer calls OnTroubleCodesCleared back with the outcome.
				TroubleCodeClearer.ClearTroubleCodes(this, appContext, OnTroubleCodesCleared);
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // clearCodesButton_Click(object, EventArgs)

		void OnTroubleCodesCleared(bool cleared)
		{
			// A true result triggers a reread, so the grid and the code count reflect the cleared
			// state; false leaves the display unchanged.
			if (cleared)
				ReadMonitorStatus();
		} // OnTroubleCodesCleared(bool)

		void standardComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Selection changes caused by FillStandards are ignored here.
				if (!updatingStandards)
				{
					appContext.ErrorBanner.ClearError();
					// The name is stored so that FillStandards reselects this standard. An
					// existing status is redisplayed so the verdict is recomputed without reading
					// the device.
					appContext.Toolbar.Profile.Name = SelectedStandard.GetName();
					if (readinessStatus != null)
						ShowMonitorStatus();
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // standardComboBox_SelectedIndexChanged(object, EventArgs)

		void editStandardsButton_Click(object sender, EventArgs e)
		{
			try
			{
                // Without the licence feature the click does nothing; LoadStandards also hides the
                // button in that case.
                if (ApiClient.IsTrial.CurrentLicense.HasStandardKind)
                {
                    ModuleInfo currentGroup = SelectedStandard;
                    using (var ucGroups = new DialogHost())
                    {
                        StandardOptionsPanel c = new StandardOptionsPanel();
                        c.Standard = currentGroup;
                        ucGroups.SetContent(c);
                        if (ucGroups.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                            return;
                        Direction ucGroupsResult = c.SelectedOption;
                        // Down deletes the current standard, then saves the file, resets and
                        // refills. Up edits the current standard, and any other choice starts a
                        // new ModuleInfo.
                        if (ucGroupsResult == Direction.Down)
                        {
                            // User asked to delete the current group, so save and reset.
                            ReadinessStandards.Remove(currentGroup);
                            ReadinessStandards.Save(StandardsFile);
                            ReadinessStandards.Reset();
                            FillStandards();
                        }
                        else
                        {
                            // Add tab for new or edited group.
                            var ucGroup = new ReadinessOptionsControl();
                            if (ucGroupsResult == Direction.Up)
                                ucGroup.Options = currentGroup;
                            else
                                ucGroup.Options = new ModuleInfo(PayloadLoader.dkb(), String.Empty, PayloadLoader.dda(), false, false, false, false, false, false, 2);
                            using (var ucGroupDialog = new DialogHost())
                            {
                                ucGroupDialog.SetContent(ucGroup);
                                // Only OK on the second dialog adds the options, saves
                                // StandardsFile and refills the combo box; otherwise nothing
                                // changes.
                                if (ucGroupDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                {
                                    ReadinessStandards.Add(ucGroup.Options);
                                    ReadinessStandards.Save(StandardsFile);
                                    FillStandards();
                                }
                            }
                        }
                    }
                }
            }
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		} // editStandardsButton_Click(object, EventArgs)

        void reasonsButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The check is repeated because the picture routes clicks here even while the
                // reasons button is hidden.
                List<string> reasons = Reasons;
                if ((reasons != null) && (reasons.Count > 0))
                    ShowReasons(reasons);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

		void OnLicenseStateChanged(object sender, EventArgs e)
		{
			// The licence event is marshalled to the UI thread because ReloadStandards changes the
			// edit button's visibility.
			UiDispatcher.InvokeOnUi(this, new MethodInvoker(ReloadStandards));
		} // OnLicenseStateChanged(object, EventArgs)
		#endregion // Event Handlers

		#region Helper Classes
	    /// <summary>
	    /// A browser shown inside a DialogHost by ShowReasons, with script errors suppressed and an
	    /// initial size of 550 by 300. It supplies the dialog's title and icon through
	    /// IHasDisplayOptions.
	    /// </summary>
	    class ReasonsBrowser : System.Windows.Forms.WebBrowser, WelmeBex.IHasDisplayOptions
	    {
	        public ReasonsBrowser()
	        {
	            ScriptErrorsSuppressed = true;
	            Size = new Size(550, 300);
	        } // MonitorView.ReasonsBrowser()

	        #region IHasDisplayOptions Members

	        public string TitleText
	        {
	            get { return WelmeBex.Resources.General.Strings.ReasonText; }
	        }

	        public Icon Icon
	        {
	            get { return Images.IconImage171; }
	        }

	        #endregion
	    } // MonitorView.ReasonsBrowser
		#endregion // Helper Classes
	} // MonitorView
} // Dashboard
