/*
 * Shows oxygen sensor test results read over a vehicle connection, both as a list view grouped by
 * sensor group and as a grid of sensor availability, and lets the user save or open the results as
 * XML or export them as an HTML page. AttachSession must run before anything else, because it sets
 * the session fields and subscribes to connection changes. A read runs off the UI thread:
 * ReadOxygenSensorData first marks the views as busy on the UI thread, then calls ReadAll and
 * stores the result in OBD2OxygenSensors, whose setter updates the Save and Export buttons. It
 * then hands the display work to UpdateOxygenSensorInformation. The m_ReadingOxygenSensors flag
 * and the ActiveProtocol id are shared by the activation, refresh and connection paths, and they
 * decide whether a new read starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.Utilities;
using System.Globalization;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml.XPath;
using App;
using App.Localization;
using Core;
using Dispatch;
using HostEvents;
using Html;
using Reports;

namespace Dashboard
{
	/// <summary>
	/// Represents the Mode 05 oxygen sensors.
	/// </summary>
	public class OxygenSensorPanel : UserControl, IConfigurable, IApplyResources
	{
		private	const string			XML_DOCUMENT_ELEMENT_NAME = "OxygenSensors";
		private	const string			EXTENSION_EXPORT = ".xml";
		private	const string			FILTER_EXPORT = "XML (*" + EXTENSION_EXPORT + ")|" + "*" + EXTENSION_EXPORT;
		/// <summary>
		/// Written as the value of the extra attribute on the root element of every XML export.
		/// </summary>
		private	static readonly string	EXPORT_ATTRIBUTE_VALUE = PayloadLoader.dfy();

		/// <summary>
		/// These three fields stay null until AttachSession runs, so any member that touches OBD
		/// before then throws.
		/// </summary>
		private IErrorBanner			ErrorBanner;
		private IAppContext				SettingsManager;
		private EcuSelectionModel				OBD;
		private ImageCycler				TitleImageCycler;
		/// <summary>
		/// True while a read is running, so a second refresh or connection event started meanwhile
		/// returns without reading. It is cleared in the read's finally block and on disconnect.
		/// </summary>
		private bool					m_ReadingOxygenSensors;

		/// <summary>
		/// Initializes a new instance of the <see cref="OxygenSensorPanel"/> object.
		/// </summary>
		public OxygenSensorPanel()
		{
			// The controls must exist before the texts are set and the status label is hidden.
			InitializeComponent();
			ApplyResourceStrings();
			SetStatusText(null);
			// The cycler calls SetTitleImage while Running is true, which animates the status
			// image during a read.
			TitleImageCycler = ImageCycler.Create(new ImageHandler(SetTitleImage));
		}

		/// <summary>
		/// Gets the export directory.
		/// </summary>
		/// <value>The initial directory used when import/export is executing.</value>
		private string
			ExportDirectory => SettingsManager.ThemeName;

		/// <summary>
		/// Gets a value indicating whether displayed.
		/// </summary>
		/// <value><c>true</c> if this instance module is displayed; <c>false</c> otherwise.</value>
		private bool
			IsDisplayed => !OBD.Connection.IsNone;

		private bool
			m_Activated;
		/// <summary>
		/// Gets the <see cref="OxygenSensorPanel"/> object active status.
		/// </summary>
		/// <value><c>true</c> if the <see cref="OxygenSensorPanel"/> object is active; <c>false</c> otherwise.</value>
		public bool
			IsActive
		{
			get
			{
				return this.m_Activated;
			}
			set
			{
				if (this.m_Activated != value)
				{
					this.m_Activated = value;

					// A read starts only on a false-to-true change, and only if the protocol
					// differs from the one last read. ActiveProtocol starts at -1, so the first
					// activation reads; activating again with the same protocol id does not.
					if (this.m_Activated && OBD.Connection.ModeHasSensors && IsDisplayed && ActiveProtocolHasChanged)
						UiDispatcher.RunInBackground(new MethodInvoker(ReadOxygenSensorsAction));
				}
			}
		}

		private bool ActiveProtocolHasChanged =>
			!(ActiveProtocol == OBD.Connection.ProtocolId);

		private OxygenSensors
			m_OBD2OxygenSensors;
		private OxygenSensors
			OBD2OxygenSensors
		{
			get
			{
				return this.m_OBD2OxygenSensors;
			}
			set
			{
				this.m_OBD2OxygenSensors = value;
				// The setter is called from the background read, so the button update is
				// marshalled to the UI thread.
				UiDispatcher.InvokeOnUi(this, new MethodInvoker(UpdateSaveButtons));
			}
		}

		/// <summary>
		/// Applies the specified skin to the child controls.
		/// </summary>
		public void Configure(Skin skin)
		{
			ThemeManager.ApplyToChildren(this, skin);
		}

		/// <summary>
		/// Attaches the panel to the application session.
		/// </summary>
		public void AttachSession(IAppContext settingsManager)
		{
			// The window handle is created before the connection event is subscribed, because the
			// handlers marshal work onto this control.
			CreateHandle();
			ErrorBanner = settingsManager.ErrorBanner;
			OBD = settingsManager.Obd;
			SettingsManager = settingsManager;

			OBD.Connection.ConnectionChanged += new EventHandler<DataChangedEventArgs>(OBD_MessagesReceived);
			
			SetDisplayedMode();
		}

		/// <summary>
		/// Applies resource strings.
		/// </summary>
		public void ApplyResourceStrings()
		{
			// Set text strings.
			Parameter.Text = Strings.DescriptionText;
			Value.Text = Strings.ValueText;
			MinValue.Text = Strings.MinText;
			MaxValue.Text = Strings.MaxText;
			Units.Text = Strings.UnitsText;
			Result.Text = Strings.ResultText;
			SensorColumn.HeaderText = Strings.SensorText;
			Available.HeaderText = Strings.AvailableText;
			btnSaveAs.Text = Strings.SaveText;
			btnOpen.Text = Strings.OpenText;
			btnExport.Text = Strings.ExportText;
			btnRefresh.Text = Strings.RefreshText;
			lblTitle.Text = Strings.Mode05OxygenSensorsText;
		}

		/// <summary>
		/// Displays the error.
		/// </summary>
		/// <param name="ex">The <see cref="System.Exception"/>.</param>
		private void DisplayError(Exception ex)
		{
			ErrorBanner.DisplayError(ex);
		}

		/// <summary>
		/// Holds -1 until a read completes. It is set only after ReadAll returns without throwing,
		/// so a failed read is retried on the next activation.
		/// </summary>
		private int
			ActiveProtocol = -1;
		/// <summary>
		/// Reads oxigen sensor data.
		/// </summary>
		private void ReadOxygenSensorData()
		{
			if (this.m_ReadingOxygenSensors == false)
			{
				m_ReadingOxygenSensors = true;

				try
				{
					UiDispatcher.InvokeOnUi(this, new MethodInvoker(MarkOxigenSensorNotAvailable));

					// If ReadAll throws, the finally block still clears the flag and redraws the
					// views, and the exception passes to the caller's catch.
					OBD2OxygenSensors = OBD.OxygenSensorService.ReadAll();

					ActiveProtocol = OBD.Connection.ProtocolId;
				}
				finally
				{
					m_ReadingOxygenSensors = false;

					// Runs after both success and failure, so the busy animation stops and Refresh
					// is enabled again.
					UiDispatcher.InvokeOnUi(this, new MethodInvoker(UpdateOxygenSensorInformation));
				}
			}
		}

		/// <summary>
		/// Fills the results.
		/// </summary>
		/// <param name="sensors">The sensors to show in the availability list.</param>
		private void FillResults_OxygenSensorsAvailable(List<SensorInfo> sensors)
		{
			// Clear all items before attempting to update the view.
			lstResults.Clear();

			// If there are any results to add, do so now.
			if ((sensors != null) && (sensors.Count > 0))
			{
				// Binding is suspended while the rows are added, and the finally block resumes it
				// even if a row throws.
				lstResults.SuspendBinding();

				try
				{
					// Add results.
					foreach (SensorInfo sensor in sensors)
					{
						lstResults.Add(new SensorStatus(sensor));
					}
				}
				finally
				{
					lstResults.ResumeBinding();
				}
			}
		}

		/// <summary>
		/// Populates the <see cref="System.Windows.Forms.ListView"/> object with any OBD2 results.
		/// </summary>
		/// <param name="data">The oxygen sensors data.</param>
		private void PopulateListView(OxygenSensors data)
		{
			lvwOxygenSensors.Items.Clear();
			lvwOxygenSensors.Groups.Clear();

			// If the oxygen sensors data is available, fill the list and populate it.
			if (data != null && data.SensorGroups != null && data.SensorGroups.Count > 0)
			{
				lvwOxygenSensors.BeginUpdate();

				try
				{
					// Fill the list.
					foreach (SensorGroup sensee in data.SensorGroups)
					{
						// Generate the parent.
						ListViewGroup lvgGroup = new ListViewGroup(
							sensee.Name.Name);

						// Add the group to the list view.
						lvwOxygenSensors.Groups.Add(lvgGroup);

						// Add the group reads.
						foreach (SensorReading reading in sensee.OxygenTestQueries)
						{
							ListViewItem lvi = new ListViewItem(
								reading.Description,
								lvgGroup);

							// These cells follow the Value, Min, Max and Units columns in order.
							// The result cell is added after them as the sixth column.
							lvi.SubItems.AddRange(new string[] {
								reading.Value.ToString(),
								reading.MinimumValue.ToString(),
								reading.MaximumValue.ToString(),
								reading.Units });

							string strResult;

							// Without test 81, every row shows Incomplete, yet its colour still
							// follows Valid.
							if (data.TestID81Available)
							{
								strResult = reading.Valid ? Strings.PassText : Strings.FailText;
							}
							else
							{
								strResult = Strings.IncompleteText;
							}

							ListViewItem.ListViewSubItem lvisi =
								new ListViewItem.ListViewSubItem(lvi, strResult);

							lvisi.ForeColor = reading.Valid ? Color.Green : Color.Red;

							lvi.SubItems.Add(lvisi);

							lvwOxygenSensors.Items.Add(lvi);
						}
					}
				}
				finally
				{
					lvwOxygenSensors.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Updates the enabled/disabled display mode.
		/// </summary>
		private void SetDisplayedMode()
		{
			// Refresh is enabled only when the connection reports sensor support and a connection
			// is present.
			btnRefresh.Enabled = OBD.Connection.ModeHasSensors && IsDisplayed;
		}

		/// <summary>
		/// Sets the status text.
		/// </summary>
		/// <param name="text">The specified <see cref="System.String"/>.</param>
		private void SetStatusText(string text)
		{
			// Null or empty text hides the label and clears its image. Other text leaves the image
			// as it is.
			if (string.IsNullOrEmpty(text))
			{
				lblStatus.Visible = false;
				SetTitleImage(null);
			}
			else
			{
				lblStatus.Visible = true;
				lblStatus.Text = text;
				lblStatus.ToolTipText = text;
			}
		}

		/// <summary>
		/// Sets the status image.
		/// </summary>
		/// <param name="media">The <see cref="System.Drawing.Image"/> to show beside the status text.</param>
		private void SetTitleImage(Image media)
		{
			lblStatus.Image = media;
		}

		/// <summary>
		/// Exports all of the OBD2 data to the specified file.
		/// </summary>
		/// <param name="file">The location of the file used to export.</param>
		private void ExportToXml(string file)
		{
			OxygenSensors data = OBD2OxygenSensors;

			if (data != null)
			{
				using (FileStream fs = new FileStream(file, FileMode.Create))
				{
					XmlTextWriter xtw = new XmlTextWriter(fs, Encoding.UTF8);

					xtw.Formatting = Formatting.Indented;
					xtw.Indentation = 2;
					xtw.Namespaces = false;
					xtw.WriteStartDocument();

					// The invariant culture's name is stored as the locale, and ImportFromXml uses
					// it again to parse the values.
					CultureInfo ci = CultureInfo.InvariantCulture;

					xtw.WriteStartElement(XML_DOCUMENT_ELEMENT_NAME);
					xtw.WriteAttributeString("locale", ci.Name);
					// The attribute name comes from PayloadLoader.dhe and its value from
					// EXPORT_ATTRIBUTE_VALUE.
					xtw.WriteAttributeString(PayloadLoader.dhe(), EXPORT_ATTRIBUTE_VALUE);

					data.WriteTo(xtw, ci);

					xtw.WriteEndElement();
					// Closing the writer flushes it before the using block disposes the stream.
					xtw.Close();
				}
			}
		}

		private void ExportToTxt(string file)
		{
			OxygenSensors data = OBD2OxygenSensors;

			if (data != null)
			{
				using (FileStream fs = new FileStream(file, FileMode.Create))
				{
					using (StreamWriter sw = new StreamWriter(fs))
					{
						// The file gets HTML markup, although the dialog that picks the file
						// offers a .txt name.
						HtmlPage doc = new HtmlPage(Strings.Mode05OxygenSensorsText);
						doc.Add(new HtmlParagraph());
						doc.Add(
							new HtmlParagraph(
								string.Format(
									"{0} {1}",
									Strings.DateText,
									DateTime.Now)));
						doc.Add(new HtmlParagraph());
						doc.AddRange(HtmlContent.GetContentFrom(data));

						sw.Write(doc.ToHtml());
					}
				}
			}
		}

		private OxygenSensors ImportFromXml(string file)
		{
			OxygenSensors data = null;

			using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				XmlDocument xd = new XmlDocument();
				// With no resolver, external references in the document are not fetched while
				// loading.
				xd.XmlResolver = null;

				xd.Load(fs);

				XmlNode xn = Support.XmlNodeLocator.FindNode(XML_DOCUMENT_ELEMENT_NAME, xd.ChildNodes);

				if (xn != null)
				{
					// If the locale attribute is missing, the indexer returns null and reading
					// Value throws. The click handler's catch then shows the error.
					CultureInfo ci = CultureInfo.GetCultureInfo(
						xn.Attributes["locale"].Value);

					data = OxygenSensors.ReadFrom(xn, ci);
				}
			}

			// Returns null when no root element with the expected name is found.
			return data;
		}

		/// <summary>
		/// Saves the form documents.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				SettingsManager.ErrorBanner.ClearError();

				using (SaveFileDialog sfd = new SaveFileDialog())
				{
					sfd.InitialDirectory = ExportDirectory;
					sfd.FileName = "OxygenSensors" + EXTENSION_EXPORT;
					sfd.DefaultExt = EXTENSION_EXPORT;
					sfd.Filter = FILTER_EXPORT;

					if (sfd.ShowDialog(this) == DialogResult.OK)
					{
						ExportToXml(sfd.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Opens the form documents.
		/// </summary>
		private void btnOpen_Click(object sender, EventArgs e)
		{
			try
			{
				SettingsManager.ErrorBanner.ClearError();

				using (OpenFileDialog ofd = new OpenFileDialog())
				{
					ofd.InitialDirectory = ExportDirectory;
					ofd.FileName = "OxygenSensors" + EXTENSION_EXPORT;
					ofd.DefaultExt = EXTENSION_EXPORT;
					ofd.Filter = FILTER_EXPORT;

					if (ofd.ShowDialog(this) == DialogResult.OK)
					{
						// Imported data replaces any data that was read, and the setter enables
						// Save and Export. ActiveProtocol is left unchanged.
						OBD2OxygenSensors = ImportFromXml(ofd.FileName);

						FillResults_OxygenSensorsAvailable(
							OBD2OxygenSensors.Sensors);

						PopulateListView(OBD2OxygenSensors);
					}
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Exports the documens.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			try
			{
				SettingsManager.ErrorBanner.ClearError();

				using (SaveFileDialog sfd = new SaveFileDialog())
				{
					sfd.FileName = "OxygenSensors.txt";
					sfd.Filter = "Text (*.txt)|*.txt";

					if (sfd.ShowDialog(this) == DialogResult.OK)
					{
						if (string.IsNullOrEmpty(sfd.FileName) == false)
						{
							ExportToTxt(sfd.FileName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Refreshes oxygen sensors results.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			try
			{
				ErrorBanner.ClearError();

				// The read runs in the background, and RefreshAction catches its exceptions,
				// because this catch cannot see them.
				UiDispatcher.RunInBackground(new MethodInvoker(RefreshAction));
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Update oxygen sensor data display when diagnostic data is received.
		/// </summary>
		private void OBD_MessagesReceived(object sender, DataChangedEventArgs e)
		{
			try
			{
				// Only the button updates are marshalled. The read below runs on the thread that
				// raised the event.
				UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
				{
					try
					{
						SetDisplayedMode();
						// Open is enabled only while no connection is reported.
						btnOpen.Enabled = !e.IsConnected;
					}
					catch (Exception ex)
					{
						DisplayError(ex);
					}
				}));

				if (e.IsConnected && IsDisplayed)
				{
					// An inactive panel does not read here. It reads later through the IsActive
					// setter, and only if the protocol id has changed.
					if (IsActive)
					{
						ReadOxygenSensorData();
					}
				}
				else
				{
					// Clearing the flag on disconnect lets the next connection start a read.
					m_ReadingOxygenSensors = false;
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>Reads the oxygen sensor data.</summary>
		private void RefreshAction()
		{
			try
			{
				ReadOxygenSensorData();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>Enables saving and exporting when data is available.</summary>
		private void UpdateSaveButtons()
		{
			try
			{
				// The field is read directly, so the state is the one the setter has just stored.
				btnSaveAs.Enabled = (this.m_OBD2OxygenSensors != null);
				btnExport.Enabled = btnSaveAs.Enabled;
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>Mark that we are clearing the oxygen sensors listings.</summary>
		private void MarkOxigenSensorNotAvailable()
		{
			try
			{
				SetStatusText(Strings.ReadingDataText);
				SetTitleImage(null);

				btnRefresh.Enabled = false;

				// Starts the status image animation, which UpdateOxygenSensorInformation stops.
				TitleImageCycler.Running = true;

				lstResults.Clear();
				lvwOxygenSensors.Items.Clear();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>Update the oxygen sensors listings.</summary>
		private void UpdateOxygenSensorInformation()
		{
			try
			{
				OxygenSensors osd = OBD2OxygenSensors;

				TitleImageCycler.Running = false;

				string text = null;

				// Missing or empty data shows the not-available text and image. Otherwise
				// SetStatusText(null) hides the status label.
				if ((osd == null) || (osd.SensorGroups == null) || (osd.SensorGroups.Count == 0))
				{
					text = Strings.OxygenSensorDataNotAvailableText;
					SetTitleImage(Images.BitmapImage061);
				}
				SetStatusText(text);
				btnRefresh.Enabled = true;

				List<SensorInfo> eoss = null;
				if (osd != null)
					eoss = osd.Sensors;

				FillResults_OxygenSensorsAvailable(
					eoss);

				PopulateListView(osd);
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>Reads oxygen sensors action.</summary>
		private void ReadOxygenSensorsAction()
		{
			try
			{
				ReadOxygenSensorData();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Releases the resources used by the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A toolbar sits above a two-row table. The list view fills the top row, and a 206-pixel
		/// bottom row holds the grid, 300 pixels wide, beside the picture. Save and Export start
		/// disabled until data arrives, and the grid is bound to lstResults, which is typed as
		/// SensorStatus.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle sensorCellStyle = new DataGridViewCellStyle();
			this.toolStripContainer = new ToolStripContainer();
			this.tlpMain = new TableLayoutPanel();
			this.lvwOxygenSensors = new CustomListView();
			this.Parameter = new ColumnHeader();
			this.Value = new ColumnHeader();
			this.MinValue = new ColumnHeader();
			this.MaxValue = new ColumnHeader();
			this.Units = new ColumnHeader();
			this.Result = new ColumnHeader();
			this.pnlSensors = new Panel();
			this.tlpSensors = new TableLayoutPanel();
			this.dgvSensors = new DataGridView();
			this.SensorColumn = new DataGridViewTextBoxColumn();
			this.Available = new DataGridViewImageColumn();
			this.lstResults = new BindingSource(this.components);
			this.picSensors = new WelmeBex.Controls.HighQualityPictureBox();
			this.toolStrip = new ToolStrip();
			this.btnSaveAs = new ToolStripButton();
			this.btnOpen = new ToolStripButton();
			this.btnExport = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.btnRefresh = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.lblTitle = new ToolStripLabel();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.lblStatus = new ToolStripLabel();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.tlpMain.SuspendLayout();
			this.pnlSensors.SuspendLayout();
			this.tlpSensors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSensors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSensors)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.ContentPanel.Controls.Add(this.tlpMain);
			this.toolStripContainer.ContentPanel.Size = new Size(767, 357);
			this.toolStripContainer.Dock = DockStyle.Fill;
			this.toolStripContainer.Location = new Point(0, 0);
			this.toolStripContainer.Name = PayloadLoader.dgb();
			this.toolStripContainer.Size = new Size(767, 396);
			this.toolStripContainer.TabIndex = 2;
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
			// 
			// tlpMain
			// 
			this.tlpMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.tlpMain.Controls.Add(this.lvwOxygenSensors, 0, 0);
			this.tlpMain.Controls.Add(this.pnlSensors, 0, 1);
			this.tlpMain.Dock = DockStyle.Fill;
			this.tlpMain.Location = new Point(0, 0);
			this.tlpMain.Name = PayloadLoader.dgc();
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 206F));
			this.tlpMain.Size = new Size(767, 357);
			this.tlpMain.TabIndex = 1;
			// 
			// lvwOxygenSensors
			// 
			this.lvwOxygenSensors.Columns.AddRange(new ColumnHeader[] {
				this.Parameter,
				this.Value,
				this.MinValue,
				this.MaxValue,
				this.Units,
				this.Result});
			this.lvwOxygenSensors.Dock = DockStyle.Fill;
			this.lvwOxygenSensors.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvwOxygenSensors.Location = new Point(1, 2);
			this.lvwOxygenSensors.Margin = new Padding(0, 1, 0, 0);
			this.lvwOxygenSensors.MultiSelect = false;
			this.lvwOxygenSensors.Name = PayloadLoader.dgd();
			this.lvwOxygenSensors.Size = new Size(765, 147);
			this.lvwOxygenSensors.TabIndex = 6;
			this.lvwOxygenSensors.UseCompatibleStateImageBehavior = false;
			this.lvwOxygenSensors.View = View.Details;
			// 
			// Parameter
			// 
			this.Parameter.Text = PayloadLoader.dge();
			this.Parameter.Width = 460;
			// 
			// Value
			// 
			this.Value.Text = PayloadLoader.dgf();
			this.Value.TextAlign = HorizontalAlignment.Center;
			this.Value.Width = 65;
			// 
			// MinValue
			// 
			this.MinValue.Text = PayloadLoader.dgg();
			this.MinValue.TextAlign = HorizontalAlignment.Center;
			this.MinValue.Width = 65;
			// 
			// MaxValue
			// 
			this.MaxValue.Text = PayloadLoader.dgh();
			this.MaxValue.TextAlign = HorizontalAlignment.Center;
			this.MaxValue.Width = 65;
			// 
			// Units
			// 
			this.Units.Text = PayloadLoader.dfe();
			this.Units.TextAlign = HorizontalAlignment.Center;
			this.Units.Width = 90;
			// 
			// Result
			// 
			this.Result.Text = PayloadLoader.dgi();
			this.Result.TextAlign = HorizontalAlignment.Center;
			this.Result.Width = 85;
			// 
			// pnlSensors
			// 
			this.pnlSensors.AutoScroll = true;
			this.pnlSensors.Controls.Add(this.tlpSensors);
			this.pnlSensors.Dock = DockStyle.Fill;
			this.pnlSensors.Location = new Point(2, 151);
			this.pnlSensors.Margin = new Padding(1);
			this.pnlSensors.Name = PayloadLoader.eer();
			this.pnlSensors.Size = new Size(763, 204);
			this.pnlSensors.TabIndex = 2;
			// 
			// tlpSensors
			// 
			this.tlpSensors.ColumnCount = 2;
			this.tlpSensors.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
			this.tlpSensors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpSensors.Controls.Add(this.dgvSensors, 0, 0);
			this.tlpSensors.Controls.Add(this.picSensors, 1, 0);
			this.tlpSensors.Dock = DockStyle.Fill;
			this.tlpSensors.Location = new Point(0, 0);
			this.tlpSensors.Margin = new Padding(0);
			this.tlpSensors.Name = PayloadLoader.ees();
			this.tlpSensors.RowCount = 1;
			this.tlpSensors.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tlpSensors.Size = new Size(763, 204);
			this.tlpSensors.TabIndex = 0;
			// 
			// dgvSensors
			// 
			this.dgvSensors.AllowUserToAddRows = false;
			this.dgvSensors.AllowUserToDeleteRows = false;
			this.dgvSensors.AutoGenerateColumns = false;
			this.dgvSensors.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font(PayloadLoader.ddb(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgvSensors.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.dgvSensors.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSensors.Columns.AddRange(new DataGridViewColumn[] {
				this.SensorColumn,
				this.Available});
			this.dgvSensors.DataSource = this.lstResults;
			this.dgvSensors.Dock = DockStyle.Fill;
			this.dgvSensors.Location = new Point(0, 1);
			this.dgvSensors.Margin = new Padding(0, 1, 1, 1);
			this.dgvSensors.MinimumSize = new Size(195, 0);
			this.dgvSensors.Name = PayloadLoader.eet();
			this.dgvSensors.RowHeadersVisible = false;
			this.dgvSensors.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dgvSensors.Size = new Size(299, 202);
			this.dgvSensors.TabIndex = 8;
			// 
			// SensorColumn
			// 
			this.SensorColumn.DataPropertyName = PayloadLoader.eeu();
			sensorCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.SensorColumn.DefaultCellStyle = sensorCellStyle;
			this.SensorColumn.HeaderText = PayloadLoader.eeu();
			this.SensorColumn.Name = PayloadLoader.eev();
			this.SensorColumn.ReadOnly = true;
			// 
			// Available
			// 
			this.Available.DataPropertyName = PayloadLoader.eew();
			this.Available.FillWeight = 50F;
			this.Available.HeaderText = PayloadLoader.eew();
			this.Available.Name = PayloadLoader.eex();
			this.Available.ReadOnly = true;
			// 
			// lstResults
			// 
			this.lstResults.DataSource = typeof(SensorStatus);
			// 
			// picSensors
			// 
			this.picSensors.BackgroundImage = Images.BitmapImage109;
			this.picSensors.BackgroundImageLayout = ImageLayout.Stretch;
			this.picSensors.BorderStyle = BorderStyle.Fixed3D;
			this.picSensors.Dock = DockStyle.Fill;
			this.picSensors.ImeMode = ImeMode.NoControl;
			this.picSensors.Location = new Point(301, 1);
			this.picSensors.Margin = new Padding(1, 1, 0, 1);
			this.picSensors.MinimumSize = new Size(530, 100);
			this.picSensors.Name = PayloadLoader.dvc();
			this.picSensors.Size = new Size(530, 202);
			this.picSensors.TabIndex = 7;
			this.picSensors.TabStop = false;
			// 
			// toolStrip
			// 
			this.toolStrip.Dock = DockStyle.None;
			this.toolStrip.ImageScalingSize = new Size(32, 32);
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
				this.btnSaveAs,
				this.btnOpen,
				this.btnExport,
				this.toolStripSeparator1,
				this.btnRefresh,
				this.toolStripSeparator2,
				this.lblTitle,
				this.toolStripSeparator3,
				this.lblStatus});
			this.toolStrip.Location = new Point(0, 0);
			this.toolStrip.Name = PayloadLoader.dgj();
			this.toolStrip.Size = new Size(767, 39);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 0;
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Enabled = false;
			this.btnSaveAs.Image = Images.BitmapImage147;
			this.btnSaveAs.ImageTransparentColor = Color.Magenta;
			this.btnSaveAs.Name = PayloadLoader.dgk();
			this.btnSaveAs.Size = new Size(67, 36);
			this.btnSaveAs.Text = PayloadLoader.dgl();
			this.btnSaveAs.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Image = Images.BitmapImage108;
			this.btnOpen.ImageTransparentColor = Color.Magenta;
			this.btnOpen.Name = PayloadLoader.dgm();
			this.btnOpen.Size = new Size(72, 36);
			this.btnOpen.Text = PayloadLoader.dgn();
			this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
			// 
			// btnExport
			// 
			this.btnExport.Enabled = false;
			this.btnExport.Image = Images.BitmapImage065;
			this.btnExport.ImageTransparentColor = Color.Magenta;
			this.btnExport.Name = PayloadLoader.dgo();
			this.btnExport.Size = new Size(76, 36);
			this.btnExport.Text = PayloadLoader.dgp();
			this.btnExport.Click += new EventHandler(this.btnExport_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = PayloadLoader.dgq();
			this.toolStripSeparator1.Size = new Size(6, 39);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Image = Images.BitmapImage140;
			this.btnRefresh.ImageTransparentColor = Color.Magenta;
			this.btnRefresh.Name = PayloadLoader.dgr();
			this.btnRefresh.Size = new Size(82, 36);
			this.btnRefresh.Text = PayloadLoader.dgs();
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = PayloadLoader.dgt();
			this.toolStripSeparator2.Size = new Size(6, 39);
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new Font(PayloadLoader.dgu(), 9F, FontStyle.Bold);
			this.lblTitle.Name = PayloadLoader.dgv();
			this.lblTitle.Size = new Size(210, 36);
			this.lblTitle.Text = PayloadLoader.eey();
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = PayloadLoader.die();
			this.toolStripSeparator3.Size = new Size(6, 39);
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new Font(PayloadLoader.dgu(), 9F, FontStyle.Bold);
			this.lblStatus.Name = PayloadLoader.dgy();
			this.lblStatus.Size = new Size(0, 36);
			// 
			// OxygenSensorPanel
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.Controls.Add(this.toolStripContainer);
			this.Margin = new Padding(2);
			this.Name = PayloadLoader.eez();
			this.Size = new Size(767, 396);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.tlpMain.ResumeLayout(false);
			this.pnlSensors.ResumeLayout(false);
			this.tlpSensors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSensors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSensors)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The container owns lstResults and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tlpMain;
		private ToolStripContainer toolStripContainer;
		private ToolStrip toolStrip;
		private ToolStripButton btnSaveAs;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton btnRefresh;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripLabel lblTitle;
		private CustomListView lvwOxygenSensors;
		private ColumnHeader Parameter;
		private ColumnHeader Value;
		private ColumnHeader MinValue;
		private ColumnHeader MaxValue;
		private ColumnHeader Units;
		private ColumnHeader Result;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripLabel lblStatus;
		private WelmeBex.Controls.HighQualityPictureBox picSensors;
		private DataGridView dgvSensors;
		private BindingSource lstResults;
		private DataGridViewTextBoxColumn SensorColumn;
		private DataGridViewImageColumn Available;
		private Panel pnlSensors;
		private TableLayoutPanel tlpSensors;
		private ToolStripButton btnOpen;
		private ToolStripButton btnExport;
	}
}
