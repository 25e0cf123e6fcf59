/*
 * Reads on-board monitoring test results from the vehicle connection, shows them grouped with
 * pass/fail colouring, and saves, reopens or exports them as files. A refresh starts from the
 * toolbar, from activation or from a connection change. RequestRefresh then reads at once or first
 * shows a confirmation dialog on the UI thread, and ReadResults runs in the background, sending
 * each screen update back through UiDispatcher.InvokeOnUi. BindSession has to run before any
 * refresh or file dialog, because it sets the session, context and error banner fields these use.
 * Results, lastConnectionId and isReading are the state shared by the read path and the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using App;
using App.Localization;
using Core;
using Dispatch;
using Forms2;
using HostEvents;
using Html;
using WelmeBex.Resources.General;
using ScanTool.Connection;
using Warnings;

namespace Dashboard
{
	/// <summary>
	///	Mode 06 Functions Control.
	/// </summary>
	public partial class MonitoringPage : UserControl, IConfigurable, WelmeBex.Resources.IApplyResources
	{
		private static readonly string ResultsFileMarker = PayloadLoader.dfy();
		private static readonly string DefaultExtension = PayloadLoader.dfz();
		/// <summary>
		/// The filter string is built by formatting DefaultExtension into a loaded pattern; the
		/// save and open dialogs both use it.
		/// </summary>
		private static readonly string FileFilter = string.Format(PayloadLoader.dga(), DefaultExtension);
		private IErrorBanner errorBanner;
		private IAppContext appContext;
		private EcuSelectionModel session;
		private Vehicle.Diagnostics.TroubleCodeCollection results;
		/// <summary>
		/// Starts at -1 so the first activation counts as outdated unless the connection reports
		/// that same id; ReadResults overwrites it after every read.
		/// </summary>
		private int lastConnectionId = -1;
		/// <summary>
		/// Set while ReadResults runs so a second request returns without reading; a disconnect
		/// also clears it.
		/// </summary>
		private bool isReading;
		private ImageCycler statusImageCycler;
		private bool isActive;
		private IContainer components;
		private TableLayoutPanel layoutPanel;
		private ToolStripContainer toolStripContainer;
		private ToolStrip toolStrip;
		private ToolStripButton saveButton;
		private ToolStripSeparator separator1;
		private ToolStripButton refreshButton;
		private ToolStripSeparator separator2;
		private ToolStripLabel titleLabel;
		private CustomListView resultsList;
		private ColumnHeader testColumn;
		private ColumnHeader resultColumn;
		private ColumnHeader valueColumn;
		private ColumnHeader minColumn;
		private ColumnHeader maxColumn;
		private ColumnHeader unitsColumn;
		private ToolStripSeparator separator3;
		private ToolStripLabel statusLabel;
		private ToolStripButton exportButton;
		private ToolStripButton openButton;

		/// <summary>
		/// Initializes a new instance of the MonitoringPage class.
		/// </summary>
		public MonitoringPage()
		{
			InitializeComponent();
			ApplyResourceStrings();
			SetStatus(null);
			// Created after SetStatus(null); while Running, the cycler passes successive images to
			// SetStatusImage to animate the status label.
			statusImageCycler = ImageCycler.Create(new ImageHandler(SetStatusImage));
		}

		private string InitialFolder
		{
			// Used as the starting directory of the save and open dialogs; needs appContext, so it
			// fails before BindSession.
			get => appContext.ThemeName;
		}

		/// <summary>
		/// Gets or sets whether monitoring is active; activating refreshes outdated results.
		/// </summary>
		public bool IsMonitoringActive
		{
			get => isActive;
			set
			{
				if (isActive != value)
				{
					isActive = value;
					// Only a change to true can trigger a read, and only when the connection is
					// open and its id differs from the one the shown results came from.
					if (isActive && session.GetConnection().IsOpen() && IsOutdated)
					{
						UiDispatcher.RunInBackground(new MethodInvoker(RefreshSafely));
					}
				}
			}
		}

		private bool IsOutdated => lastConnectionId != session.GetConnection().GetConnectionId();

		private Vehicle.Diagnostics.TroubleCodeCollection Results
		{
			get => results;
			set
			{
				results = value;
				// ReadResults assigns this from a background thread, so the button update is sent
				// to the UI thread.
				UiDispatcher.InvokeOnUi(this, new MethodInvoker(UpdateSaveButtons));
			}
		}

		public void Configure(Skin skin)
		{
			ThemeManager.ApplyToChildren(this, skin);
		}

		public void BindSession(IAppContext context)
		{
			// Forces the window handle to exist so later InvokeOnUi calls have a control to
			// marshal to, even before the page is shown.
			CreateHandle();
			errorBanner = context.ErrorBanner;
			session = context.Obd;
			appContext = context;
			session.GetConnection().AddConnectionChangedHandler(new EventHandler<DataChangedEventArgs>(OnDataChanged));
			refreshButton.Enabled = session.GetConnection().IsOpen();
		}

		public void ApplyResourceStrings()
		{
			valueColumn.Text = Strings.ValueText;
			minColumn.Text = Strings.MinText;
			maxColumn.Text = Strings.MaxText;
			unitsColumn.Text = Strings.UnitsText;
			resultColumn.Text = Strings.ResultText;
			saveButton.Text = Strings.SaveText;
			openButton.Text = Strings.OpenText;
			exportButton.Text = Strings.ExportText;
			refreshButton.Text = Strings.RefreshText;
			titleLabel.Text = Strings.Mode06OnBoardMonitoringText;
		}

		private void ReportError(Exception x) => errorBanner.DisplayError(x);

		private void RequestRefresh()
		{
			// Reads directly unless a warning applies. For example, RequiresWarning false,
			// ShowOperationWarning true and MayAffectVehicle false skips the dialog and reads;
			// RequiresWarning true always goes through ConfirmAndRead.
			if (!(appContext.Obd.GetConnection().RequiresWarning() || appContext.Toolbar.Options.ShowOperationWarning && appContext.Obd.GetConnection().MayAffectVehicle()))
			{
				ReadResults();
				return;
			}
			UiDispatcher.InvokeOnUi(this, new MethodInvoker(ConfirmAndRead));
		}

		private void ReadResults()
		{
			if (!isReading)
			{
				// Carries the success flag to FinishLoading, which runs on the UI thread after the
				// read.
				LoadContext load = new LoadContext();
				load.owner = this;
				isReading = true;
				load.succeeded = false;
				try
				{
					ResultsContext loaded = new ResultsContext();
					loaded.context = load;
					UiDispatcher.InvokeOnUi(this, new MethodInvoker(ShowReadingState));
					// Runs before the read; if it throws, the catch shows the error and no results
					// are read.
					ConnectionManager.Instance.ValidateNotInMotion();
					loaded.results = session.GetOnBoardMonitor().ReadAll();
					// Records the id so IsOutdated stays false until the connection reports a
					// different id.
					lastConnectionId = session.GetConnection().GetConnectionId();
					Results = loaded.results;
					// An empty collection counts as failure, so FinishLoading shows the
					// not-available status even though Results was replaced.
					loaded.context.succeeded = loaded.results != null && loaded.results.GetCount() > 0;
					UiDispatcher.InvokeOnUi(this, new MethodInvoker(loaded.PopulateResultsSafely));
				}
				catch (Exception x)
				{
					ErrorReporter.ShowError(x, null);
				}
				finally
				{
					// Runs after success or error, so the cycler always stops and the refresh
					// button is re-enabled.
					isReading = false;
					UiDispatcher.InvokeOnUi(this, new MethodInvoker(load.FinishLoading));
				}
			}
		}

		private void PopulateResults(Vehicle.Diagnostics.TroubleCodeCollection testResults)
		{
			// Items and groups are cleared first, so a null or empty collection leaves an empty
			// list.
			resultsList.Items.Clear();
			resultsList.Groups.Clear();
			if (testResults != null && testResults.GetCount() > 0)
			{
				resultsList.BeginUpdate();
				try
				{
					// Maps group name to its ListViewGroup, so results sharing a name fall into
					// one group, with groups added in order of first appearance.
					Dictionary<string, ListViewGroup> groups = new Dictionary<string, ListViewGroup>();
					foreach (Vehicle.Diagnostics.TroubleCodeBase testResult in testResults)
					{
						string groupName = testResult.GetGroupName();
						string description = testResult.GetDescription();
						ListViewGroup group;
						if (groups.ContainsKey(groupName))
						{
							group = groups[groupName];
						}
						else
						{
							group = new ListViewGroup(groupName);
							groups.Add(groupName, group);
							resultsList.Groups.Add(group);
						}
						// Conversion happens before the value, minimum, maximum and units are
						// read, so all four reflect the session's metric or imperial setting.
						testResult.ConvertUnits(session.GetUnits().IsMetric() ? Vehicle.Diagnostics.ValueUnit.Metric : Vehicle.Diagnostics.ValueUnit.Imperial);
						ListViewItem item = new ListViewItem(description, group);
						// Sub-items follow the column order: value, min, max, units, then the
						// result added below.
						item.SubItems.AddRange(new string[] { testResult.GetValue(), testResult.GetMinimum(), testResult.GetMaximum(), testResult.GetUnits() });
						string result;
						// An invalid ranged result shows the incomplete text instead of pass or
						// fail, but its colour still comes from Passed().
						if ((testResult is Vehicle.Diagnostics.RangedTroubleCode spark) && !spark.IsValid)
						{
							result = Strings.IncompleteText;
						}
						else
						{
							result = testResult.Passed() ? Strings.PassText : Strings.FailText;
						}
						ListViewItem.ListViewSubItem resultItem = new ListViewItem.ListViewSubItem(item, result);
						resultItem.ForeColor = testResult.Passed() ? Color.Green : Color.Red;
						item.SubItems.Add(resultItem);
						resultsList.Items.Add(item);
					}
				}
				finally
				{
					resultsList.EndUpdate();
				}
			}
		}

		private void SetStatus(string status)
		{
			// Null or empty hides the label and clears its image; other text is shown and repeated
			// as the tooltip without touching the image.
			if (string.IsNullOrEmpty(status))
			{
				statusLabel.Visible = false;
				SetStatusImage(null);
				return;
			}
			statusLabel.Visible = true;
			statusLabel.Text = status;
			statusLabel.ToolTipText = status;
		}

		private void SetStatusImage(Image image)
		{
			statusLabel.Image = image;
		}

		private void SaveResults(string fileName)
		{
			Vehicle.Diagnostics.TroubleCodeCollection testResults = Results;
			// With no results nothing is written and no file is created.
			if (testResults != null)
			{
				using (FileStream stream = new FileStream(fileName, FileMode.Create))
				{
					XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
					writer.Formatting = Formatting.Indented;
					writer.Indentation = 2;
					writer.Namespaces = false;
					writer.WriteStartDocument();
					// The invariant culture is used for writing and its name is stored on the root
					// element, so LoadResults parses with the same culture whatever the user's
					// locale.
					CultureInfo culture = CultureInfo.InvariantCulture;
					writer.WriteStartElement(PayloadLoader.dhc());
					writer.WriteAttributeString(PayloadLoader.dhd(), culture.Name);
					writer.WriteAttributeString(PayloadLoader.dhe(), ResultsFileMarker);
					testResults.WriteXml(writer, culture);
					writer.WriteEndElement();
					writer.Close();
				}
			}
		}

		private Vehicle.Diagnostics.TroubleCodeCollection LoadResults(string fileName)
		{
			Vehicle.Diagnostics.TroubleCodeCollection testResults = null;
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				XmlDocument document = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities.
				document.XmlResolver = null;
				document.Load(stream);
				XmlNode node = Support.XmlNodeLocator.FindNode(PayloadLoader.dhc(), document.ChildNodes);
				// A file without the expected root element returns null, which clears the list and
				// disables save and export in OnOpenClick.
				if (node != null)
				{
					// A missing culture attribute raises an exception here, which OnOpenClick
					// reports in the error banner.
					CultureInfo culture = CultureInfo.GetCultureInfo(node.Attributes[PayloadLoader.dhd()].Value);
					testResults = Vehicle.Diagnostics.TroubleCodeCollection.FromXml(node, culture);
				}
			}
			return testResults;
		}

		private void ExportResults(string fileName)
		{
			Vehicle.Diagnostics.TroubleCodeCollection testResults = Results;
			if (testResults != null)
			{
				using (FileStream stream = new FileStream(fileName, FileMode.Create))
				{
					using (StreamWriter writer = new StreamWriter(stream))
					{
						HtmlPage page = new HtmlPage(Strings.Mode06OnBoardMonitoringText);
						page.Add(new HtmlParagraph());
						// The heading paragraph combines the date label with the current local
						// time, between two empty paragraphs, followed by the result tables.
						page.Add(new HtmlParagraph(string.Format(PayloadLoader.dhb(), Strings.DateText, DateTime.Now)));
						page.Add(new HtmlParagraph());
						page.AddRange(HtmlTables.FromResults(testResults));
						writer.Write(page.ToHtml());
					}
				}
			}
		}

		private void OnRefreshClick(object sender, EventArgs e)
		{
			try
			{
				errorBanner.ClearError();
				// Runs in the background so the read does not block the UI thread; RequestRefresh
				// sends the dialog back to the UI if needed.
				UiDispatcher.RunInBackground(new MethodInvoker(OnRefreshRequested));
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void OnDataChanged(object sender, DataChangedEventArgs e)
		{
			// Captures the event args so the button update can run on the UI thread after this
			// handler continues.
			ButtonContext buttons = new ButtonContext();
			buttons.page = this;
			buttons.args = e;
			try
			{
				UiDispatcher.InvokeOnUi(this, new MethodInvoker(buttons.UpdateButtons));
				if (buttons.args.IsConnected)
				{
					// A refresh follows a connection only while the page is active; otherwise the
					// results stay outdated until activation.
					if (isActive)
					{
						RequestRefresh();
					}
				}
				else
				{
					// Clears the reading flag so a read cut off by the disconnect does not block
					// the next one.
					isReading = false;
				}
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			try
			{
				appContext.ErrorBanner.ClearError();
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.InitialDirectory = InitialFolder;
					dialog.FileName = PayloadLoader.dgz();
					dialog.DefaultExt = DefaultExtension;
					dialog.Filter = FileFilter;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						SaveResults(dialog.FileName);
					}
				}
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void OnOpenClick(object sender, EventArgs e)
		{
			try
			{
				appContext.ErrorBanner.ClearError();
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.InitialDirectory = InitialFolder;
					dialog.FileName = PayloadLoader.dgz();
					dialog.DefaultExt = DefaultExtension;
					dialog.Filter = FileFilter;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						// Runs on the UI thread, so the list is filled directly; the Results
						// setter also updates save and export.
						Results = LoadResults(dialog.FileName);
						PopulateResults(Results);
					}
				}
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void OnExportClick(object sender, EventArgs e)
		{
			try
			{
				appContext.ErrorBanner.ClearError();
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.FileName = PayloadLoader.dgz();
					// Export uses its own filter and no starting folder, and skips an empty file
					// name.
					dialog.Filter = PayloadLoader.dha();
					if (dialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dialog.FileName))
					{
						ExportResults(dialog.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				ReportError(ex);
			}
		}

		/// <summary>
		///	Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			toolStripContainer = new ToolStripContainer();
			layoutPanel = new TableLayoutPanel();
			resultsList = new CustomListView();
			testColumn = new ColumnHeader();
			valueColumn = new ColumnHeader();
			minColumn = new ColumnHeader();
			maxColumn = new ColumnHeader();
			unitsColumn = new ColumnHeader();
			resultColumn = new ColumnHeader();
			toolStrip = new ToolStrip();
			saveButton = new ToolStripButton();
			openButton = new ToolStripButton();
			exportButton = new ToolStripButton();
			separator1 = new ToolStripSeparator();
			refreshButton = new ToolStripButton();
			separator2 = new ToolStripSeparator();
			titleLabel = new ToolStripLabel();
			separator3 = new ToolStripSeparator();
			statusLabel = new ToolStripLabel();
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.TopToolStripPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			layoutPanel.SuspendLayout();
			toolStrip.SuspendLayout();
			SuspendLayout();
			//
			// toolStripContainer.ContentPanel
			//
			toolStripContainer.ContentPanel.Controls.Add(layoutPanel);
			toolStripContainer.ContentPanel.Size = new Size(643, 287);
			toolStripContainer.Dock = DockStyle.Fill;
			toolStripContainer.Location = new Point(0, 0);
			toolStripContainer.Name = PayloadLoader.dgb();
			toolStripContainer.Size = new Size(643, 326);
			toolStripContainer.TabIndex = 2;

			toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);

			layoutPanel.ColumnCount = 1;
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			layoutPanel.Controls.Add(resultsList, 0, 0);
			layoutPanel.Dock = DockStyle.Fill;
			layoutPanel.Location = new Point(0, 0);
			layoutPanel.Name = PayloadLoader.dgc();
			layoutPanel.RowCount = 1;
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 287F));
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 287F));
			layoutPanel.Size = new Size(643, 287);
			layoutPanel.TabIndex = 1;
			//
			// resultsList
			//
			resultsList.Columns.AddRange(new ColumnHeader[] { testColumn, valueColumn, minColumn, maxColumn, unitsColumn, resultColumn });
			resultsList.Dock = DockStyle.Fill;
			resultsList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			resultsList.Location = new Point(0, 1);
			resultsList.Margin = new Padding(0, 1, 0, 0);
			resultsList.MultiSelect = false;
			resultsList.Name = PayloadLoader.dgd();
			resultsList.Size = new Size(643, 286);
			resultsList.TabIndex = 5;
			resultsList.UseCompatibleStateImageBehavior = false;
			resultsList.View = View.Details;
			//
			// testColumn
			//
			testColumn.Text = PayloadLoader.dge();
			testColumn.Width = 460;
			//
			// valueColumn
			//
			valueColumn.Text = PayloadLoader.dgf();
			valueColumn.TextAlign = HorizontalAlignment.Center;
			valueColumn.Width = 65;
			//
			// minColumn
			//
			minColumn.Text = PayloadLoader.dgg();
			minColumn.TextAlign = HorizontalAlignment.Center;
			minColumn.Width = 65;
			//
			// maxColumn
			//
			maxColumn.Text = PayloadLoader.dgh();
			maxColumn.TextAlign = HorizontalAlignment.Center;
			maxColumn.Width = 65;
			//
			// unitsColumn
			//
			unitsColumn.Text = PayloadLoader.dfe();
			unitsColumn.TextAlign = HorizontalAlignment.Center;
			unitsColumn.Width = 90;
			//
			// resultColumn
			//
			resultColumn.Text = PayloadLoader.dgi();
			resultColumn.TextAlign = HorizontalAlignment.Center;
			resultColumn.Width = 85;
			//
			// toolStrip
			//
			toolStrip.Dock = DockStyle.None;
			toolStrip.ImageScalingSize = new Size(32, 32);
			toolStrip.Items.AddRange(new ToolStripItem[] { saveButton, openButton, exportButton, separator1, refreshButton, separator2, titleLabel, separator3, statusLabel });
			toolStrip.Location = new Point(0, 0);
			toolStrip.Name = PayloadLoader.dgj();
			toolStrip.Size = new Size(643, 39);
			toolStrip.Stretch = true;
			toolStrip.TabIndex = 0;
			//
			// saveButton
			//
			saveButton.Enabled = false;
			saveButton.Image = Images.BitmapImage147;
			saveButton.ImageTransparentColor = Color.Magenta;
			saveButton.Name = PayloadLoader.dgk();
			saveButton.Size = new Size(67, 36);
			saveButton.Text = PayloadLoader.dgl();
			saveButton.Click += OnSaveClick;
			//
			// openButton
			//
			openButton.Image = Images.BitmapImage108;
			openButton.ImageTransparentColor = Color.Magenta;
			openButton.Name = PayloadLoader.dgm();
			openButton.Size = new Size(72, 36);
			openButton.Text = PayloadLoader.dgn();
			openButton.Click += OnOpenClick;
			//
			// exportButton
			//
			exportButton.Enabled = false;
			exportButton.Image = Images.BitmapImage065;
			exportButton.ImageTransparentColor = Color.Magenta;
			exportButton.Name = PayloadLoader.dgo();
			exportButton.Size = new Size(76, 36);
			exportButton.Text = PayloadLoader.dgp();
			exportButton.Click += OnExportClick;
			//
			// separator1
			//
			separator1.Name = PayloadLoader.dgq();
			separator1.Size = new Size(6, 39);
			//
			// refreshButton
			//
			refreshButton.Image = Images.BitmapImage140;
			refreshButton.ImageTransparentColor = Color.Magenta;
			refreshButton.Name = PayloadLoader.dgr();
			refreshButton.Size = new Size(82, 36);
			refreshButton.Text = PayloadLoader.dgs();
			refreshButton.Click += OnRefreshClick;
			//
			// separator2
			//
			separator2.Name = PayloadLoader.dgt();
			separator2.Size = new Size(6, 39);
			//
			// titleLabel
			//
			titleLabel.Font = new Font(PayloadLoader.dgu(), 9F, FontStyle.Bold);
			titleLabel.Name = PayloadLoader.dgv();
			titleLabel.Size = new Size(203, 36);
			titleLabel.Text = PayloadLoader.dgw();
			//
			// separator3
			//
			separator3.Name = PayloadLoader.dgx();
			separator3.Size = new Size(6, 39);
			//
			// statusLabel
			//
			statusLabel.Font = new Font(PayloadLoader.dgu(), 9F, FontStyle.Bold);
			statusLabel.Name = PayloadLoader.dgy();
			statusLabel.Size = new Size(0, 36);
			//
			// MonitoringPage
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(toolStripContainer);
			Margin = new Padding(2);
			Name = PayloadLoader.dgz();
			Size = new Size(643, 326);
			toolStripContainer.ContentPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			toolStripContainer.TopToolStripPanel.PerformLayout();
			toolStripContainer.ResumeLayout(false);
			toolStripContainer.PerformLayout();
			layoutPanel.ResumeLayout(false);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Background entry point used by IsMonitoringActive; exceptions are shown in the banner
		/// instead of escaping the worker.
		/// </summary>
		private void RefreshSafely()
		{
			try
			{
				RequestRefresh();
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void UpdateSaveButtons()
		{
			try
			{
				// Both buttons are enabled only when there is at least one result; export mirrors
				// save.
				saveButton.Enabled = results != null && results.GetCount() > 0;
				exportButton.Enabled = saveButton.Enabled;
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void ConfirmAndRead()
		{
			try
			{
				OperationWarningPanel warning = new OperationWarningPanel();
				warning.SetMessage(Strings.FunctionsAffectingVehicleOperationWarning);
				// The option to stop warning can only be changed when the connection does not
				// itself require the warning.
				warning.SetOptionEnabled(!appContext.Obd.GetConnection().RequiresWarning());
				using (DialogHost host = new DialogHost(false))
				{
					host.SetContent(warning);
					// Only Yes stores the warning choice and starts the read; any other answer
					// reads nothing.
					if (host.ShowDialog(this) == DialogResult.Yes)
					{
						appContext.Toolbar.Options.ShowOperationWarning = warning.IsWarningEnabled();
						UiDispatcher.RunInBackground(new MethodInvoker(ReadResultsSafely));
					}
				}
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void ReadResultsSafely()
		{
			try
			{
				ReadResults();
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void ShowReadingState()
		{
			try
			{
				SetStatus(Strings.ReadingDataText);
				SetStatusImage(null);
				refreshButton.Enabled = false;
				statusImageCycler.Running = true;
				// Only items are cleared here; old groups stay until PopulateResults clears them.
				resultsList.Items.Clear();
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		private void OnRefreshRequested()
		{
			try
			{
				RequestRefresh();
			}
			catch (Exception x)
			{
				ReportError(x);
			}
		}

		/// <summary>
		/// Holds the read's outcome; FinishLoading stops the animation, shows the not-available
		/// text and image on failure, hides the status on success, and re-enables refresh either
		/// way.
		/// </summary>
		private sealed class LoadContext
		{
			public bool succeeded;
			public MonitoringPage owner;

			internal void FinishLoading()
			{
				try
				{
					owner.statusImageCycler.Running = false;
					string status = null;
					if (!succeeded)
					{
						status = Strings.OnBoardMonitoringDataNotAvailableText;
						owner.SetStatusImage(Images.BitmapImage061);
					}
					owner.SetStatus(status);
					owner.refreshButton.Enabled = true;
				}
				catch (Exception x)
				{
					owner.ReportError(x);
				}
			}
		}

		/// <summary>
		/// Carries the collection read on the background thread to PopulateResults on the UI
		/// thread.
		/// </summary>
		private sealed class ResultsContext
		{
			public LoadContext context;
			public Vehicle.Diagnostics.TroubleCodeCollection results;

			internal void PopulateResultsSafely()
			{
				try
				{
					context.owner.PopulateResults(results);
				}
				catch (Exception x)
				{
					context.owner.ReportError(x);
				}
			}
		}

		private sealed class ButtonContext
		{
			public MonitoringPage page;
			public DataChangedEventArgs args;

			/// <summary>
			/// Refresh and open are mutually exclusive: files can only be opened while
			/// disconnected.
			/// </summary>
			internal void UpdateButtons()
			{
				page.refreshButton.Enabled = args.IsConnected;
				page.openButton.Enabled = !args.IsConnected;
			}
		}
	}
}
