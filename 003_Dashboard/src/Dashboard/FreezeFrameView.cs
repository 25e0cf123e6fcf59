/*
 * Hosts a freeze-frame grid with a toolbar. It reads a frame from the connected ECU on a
 * background thread and shows a trouble-code row plus parameter rows through FrameRow. It can also
 * save the frame as XML, reload it, export it as text or HTML, and clear trouble codes. SetContext
 * must run before the toolbar or events are used, since it supplies the error banner, connection
 * and options the handlers rely on. A read goes StartRead, then ReadFrame in the background, then
 * CurrentFrame, ShowReadFrame and FinishRead on the UI thread, with readInProgress stopping reads
 * from overlapping.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.Utilities;
using WelmeBex.PIDPlugin;
using WelmeBex.OBD2;



namespace Dashboard
{
	public partial class FreezeFrameView : System.Windows.Forms.UserControl, IConfigurable, WelmeBex.Resources.IApplyResources
	{
		#region Private Members
		/// <summary>
		/// Written into the root element of every file SaveFrame creates.
		/// </summary>
		private static readonly string FileFormatVersion = global::App.PayloadLoader.dfy();

		/// <summary>
		/// Default extension of the save and open dialogs; it also fills the placeholder in
		/// FileFilter.
		/// </summary>
		private static readonly string FileExtension = global::App.PayloadLoader.elm();
		private static readonly string FileFilter = string.Format( global::App.PayloadLoader.eln(), FileExtension );

		/// <summary>
		/// These four are set by SetContext and stay null until it runs.
		/// </summary>
		private IErrorBanner errorBanner = null;
		private IAppContext context = null;
		private Core.EcuSelectionModel controller = null;
		private Core.EcuSelectionModel session = null;
		/// <summary>
		/// The frame shown and saved; set through CurrentFrame.
		/// </summary>
		private Core.FreezeFrame currentFrame = null;
		/// <summary>
		/// The frame of the last read, or null when it found no data.
		/// </summary>
		private Core.FreezeFrame readFrame = null;
		/// <summary>
		/// Set by StartRead and cleared when a read ends or the connection drops, so a second read
		/// cannot start while one is running.
		/// </summary>
		private bool readInProgress = false;
		/// <summary>
		/// Animates the message label while a read runs; StartRead starts it and FinishRead stops
		/// it.
		/// </summary>
		private ImageCycler imageCycler = null;
		private bool isActive = false;

		/// <summary>
		/// MIL value recorded at the last read; -1 until then, so the first activation while online
		/// reads unless the connection itself reports -1.
		/// </summary>
		private int lastMil = -1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bindingSource;

		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton exportButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton refreshButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton clearCodesButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

		private System.Windows.Forms.ToolStripLabel messageLabel;

		// Toolstrip buttons
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripButton openButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn pidColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;

		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn unitsColumn;
		#endregion

		#region Constructor(s)
		// Constructor(s)

		public FreezeFrameView()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Replaces the designer's fixed header and button texts with the resource strings.
			ApplyResourceStrings();

			// Clear out error message information
			ShowMessage( null );

			imageCycler = ImageCycler.Create( new ImageHandler(SetMessageImage) );
		} // FreezeFrameView
		#endregion

		#region Private Properties
		/// <summary>
		/// Initial folder for the save and open dialogs, taken from the context's ThemeName; needs
		/// SetContext to have run.
		/// </summary>
		private string DefaultFolder
		{
			get { return context.ThemeName; }
		} // DefaultFolder

		#endregion

		#region Public Properties
		/// <summary>
		/// Only a change of value does anything: becoming active while the ECU is online starts a
		/// read only when the MIL differs from the one recorded at the last read, so switching back
		/// to the view does not reread an unchanged frame.
		/// </summary>
		public bool IsActive
		{
			set
			{
				try
				{
					if ( isActive != value )
					{
						isActive = value;

						if ( controller.Connection.EcuIsOnline && isActive && MilChanged )
							StartRead();
					}
				}
				catch ( Exception ex )
				{
					HandleError( ex );
				}
			} // set
		} // IsActive

		private bool MilChanged
		{
			get { return ( lastMil != controller.Connection.LastMil ); }
		} // MilChanged

		private Core.FreezeFrame CurrentFrame
		{
			get
			{
				return currentFrame;
			}

			set
			{
				currentFrame = value;

				// The setter runs on the background read thread too, so the button update is
				// marshalled to the UI thread instead of being called directly.
				Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker(UpdateButtons) );
			}
		} // CurrentFrame
		#endregion

		#region Private Methods
		#region Data

		/// <summary>
		/// Null or empty hides the label and clears its image; any other text becomes both label
		/// text and tooltip, leaving the current image as it is.
		/// </summary>
		private void ShowMessage( string strMessage )
		{
			if ( string.IsNullOrEmpty( strMessage ) )
			{
				messageLabel.Visible = false;
				SetMessageImage( null );
			}
			else
			{
				messageLabel.Visible = true;
				messageLabel.Text = strMessage;
				messageLabel.ToolTipText = strMessage;
			}
		} // ShowMessage
		#endregion Data

		public void Configure( Skin appearance )
		{
			// The skin must be a ColorTableBase or this cast throws.
			BackColor = ((ColorTableBase)appearance).MiddleColor;

			foreach ( Control tmpControl in Controls )
				ThemeManager.ApplyToControl( tmpControl, appearance, false );
		} // Configure

		public void SetContext( IAppContext control )
		{
			// Forces the window handle to be created before the event subscriptions below, even if
			// the control has not been shown yet.
			CreateHandle();

			errorBanner = control.ErrorBanner;
			controller = control.Obd;
			session = control.Obd;

			context = control;

			controller.Options.PropertyChanged += new EventHandler<Core.OptionsChangedEventArgs>( OnOptionsChanged );

			controller.Connection.NewMessage += new System.EventHandler<Core.DataChangedEventArgs>( OnNewMessage );

			// Refresh and clear follow whether the ECU is online; save and export keep their
			// designer state until a frame exists.
			refreshButton.Enabled = controller.Connection.EcuIsOnline;
			clearCodesButton.Enabled = refreshButton.Enabled;
		} // SetContext

		/// <summary>
		/// Called from the constructor and through IApplyResources, so column headers and button
		/// captions follow the current resource strings.
		/// </summary>
		public void ApplyResourceStrings()
		{
			pidColumn.HeaderText = WelmeBex.Resources.General.Strings.PidText;
			descriptionColumn.HeaderText = WelmeBex.Resources.General.Strings.DescriptionText;
			valueColumn.HeaderText = WelmeBex.Resources.General.Strings.ValueText;
			unitsColumn.HeaderText = WelmeBex.Resources.General.Strings.UnitsText;

			saveButton.Text = WelmeBex.Resources.General.Strings.SaveText;
			openButton.Text = WelmeBex.Resources.General.Strings.OpenText;
			exportButton.Text = WelmeBex.Resources.General.Strings.ExportText;
			refreshButton.Text = WelmeBex.Resources.General.Strings.RefreshText;
			clearCodesButton.Text = WelmeBex.Resources.General.Strings.ClearTroubleCodesText;
		} // ApplyResourceStrings
		#endregion

		#region Protected Methods
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			} // if( disposing ...

			base.Dispose( disposing );
		} // Dispose
		#endregion Protected Methods

		#region Private Methods
		/// <summary>
		/// Every handler routes exceptions here; it needs errorBanner from SetContext.
		/// </summary>
		private void HandleError( System.Exception ex )
		{
			errorBanner.DisplayError( ex );
		} // HandleError

		/// <summary>
		/// Writes the current frame to a new or overwritten file; with no frame it throws, and
		/// OnExportClick reports that through the banner.
		/// </summary>
		private void ExportFrame( string sFileName )
		{
			Core.FreezeFrame tmpControl = currentFrame;
			if ( tmpControl == null )
				throw new InvalidOperationException( WelmeBex.Resources.General.Strings.NoFreezeFrameDataAvailableText );

			using ( FileStream fs = new FileStream( sFileName, FileMode.Create ) )
			using ( StreamWriter sr = new StreamWriter( fs ) )
			{
				// A file whose lowercased extension equals this loader-supplied value gets an HTML
				// report from ReportBuilder; any other extension gets the plain-text layout below.
				if ( Path.GetExtension( sFileName ).ToLower().Equals( global::App.PayloadLoader.dxe() ) )
				{
					Html.HtmlPage htmlDocument = new Html.HtmlPage( WelmeBex.Resources.General.Strings.Mode02FreezeFrameText );
					htmlDocument.Add( new Html.HtmlParagraph() );

					htmlDocument.Add( new Html.HtmlParagraph( string.Format( global::App.PayloadLoader.dhb(), WelmeBex.Resources.General.Strings.DateText, DateTime.Now ) ) );
					htmlDocument.Add( new Html.HtmlParagraph() );
					htmlDocument.AddRange(
						Html.ReportBuilder.CreateNodes( tmpControl ) );

					sr.Write( htmlDocument.ToHtml() );

					return;
				} // if ( Path.GetExtension( sFileName ) ...

				// Header
				sr.WriteLine( global::App.PayloadLoader.dxf() );
				sr.WriteLine( string.Format( global::App.PayloadLoader.dxg(), WelmeBex.Resources.General.Strings.Mode02FreezeFrameText ) );
				sr.WriteLine( global::App.PayloadLoader.dxf() );

				// Date
				sr.WriteLine( string.Format( global::App.PayloadLoader.dxh(), WelmeBex.Resources.General.Strings.DateText, DateTime.Now ) );
				sr.WriteLine();

				// Data
				sr.WriteLine( string.Format( global::App.PayloadLoader.elt(), 
											WelmeBex.Resources.General.Strings.DescriptionText,
											WelmeBex.Resources.General.Strings.ValueText,
											WelmeBex.Resources.General.Strings.UnitsText ) );
				sr.WriteLine( global::App.PayloadLoader.elu() );

				// Rows are built as in DisplayFrame: the trouble-code row first when CodeData is
				// present, then each parameter of each snapshot in order.
				List< FreezeFrameView.FrameRow > lstMachItems = new List< FreezeFrameView.FrameRow >();

				if ( tmpControl.CodeData != null )
					lstMachItems.Add( new FrameRow( new Core.TroubleCodePid( Vehicle.Diagnostics.ValueKind.Float, DateTime.UtcNow, tmpControl.CodeData ) ) ); 

				foreach ( Core.Snapshot tmpSnapShot in tmpControl.Snapshots )
				foreach ( Core.ParameterBase tmpPID in tmpSnapShot )
					lstMachItems.Add( new FrameRow( tmpPID ) );

				// Each row uses the loader-supplied format with name, description, value and units
				// as its four arguments.
				foreach ( FrameRow tmpOBDwizPID in lstMachItems )
					sr.WriteLine( global::App.PayloadLoader.elv(),
								   tmpOBDwizPID.Name,
								   tmpOBDwizPID.Description,
								   tmpOBDwizPID.Value,
								   tmpOBDwizPID.Units );
			}; // using ( StreamWriter sr ) using ( FileStream fs ...
		} // ExportFrame

		/// <summary>
		/// Does nothing when no frame is loaded, so no file is created. The root element records
		/// the culture name and FileFormatVersion, and the frame writes its content with the
		/// invariant culture, which LoadFrame later reads back from that attribute.
		/// </summary>
		private void SaveFrame( string sFileName )
		{
			Core.FreezeFrame control = this.CurrentFrame;

			if ( control != null )
			{
				// FileMode.Create truncates an existing file of the same name.
				using ( FileStream fs = new FileStream( sFileName, FileMode.Create ) )
				{
					System.Xml.XmlTextWriter xmlDoc = new XmlTextWriter( fs, System.Text.Encoding.UTF8 );

					xmlDoc.Formatting = Formatting.Indented;
					xmlDoc.Indentation = 2;

					// Don't use any namespaces...
					xmlDoc.Namespaces = false;

					xmlDoc.WriteStartDocument();

					System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;

					xmlDoc.WriteStartElement( global::App.PayloadLoader.dhc() );
					xmlDoc.WriteAttributeString( global::App.PayloadLoader.dhd(), ci.Name );
					xmlDoc.WriteAttributeString( global::App.PayloadLoader.dhe(), FileFormatVersion );
					control.WriteXml( xmlDoc, ci );
					xmlDoc.WriteEndElement();

					// Closing flushes the buffered XML before the using block disposes the stream.
					xmlDoc.Close();
				}; // using( FileStream fs ...
			} // if ( control ...
		} // SaveFrame

		/// <summary>
		/// Returns null when no element with the loader-supplied root name is found; otherwise the
		/// frame is parsed with the culture named in the root attribute that SaveFrame wrote.
		/// </summary>
		private Core.FreezeFrame LoadFrame( string sFileName )
		{
			Core.FreezeFrame tmpFFControl = null;

			using ( FileStream fs = new FileStream( sFileName, FileMode.Open, FileAccess.Read ) )
			{
				System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
				// With no resolver, external resources referenced by the file are not fetched
				// while it loads.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load( fs );

				XmlNode itemNode = Support.XmlNodeLocator.FindNode( global::App.PayloadLoader.dhc(), xmlDoc.ChildNodes );

				if ( itemNode != null )
				{
					System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo( itemNode.Attributes[ global::App.PayloadLoader.dhd() ].Value );
					tmpFFControl = Core.FreezeFrame.ReadXml( itemNode, ci );
				} // if ( itemNode ...
			} // using (FileStream fs )

			return tmpFFControl;
		} // LoadFrame

		/// <summary>
		/// False for a null frame, a null snapshot list or zero snapshots; a frame with only
		/// CodeData still counts as having no data.
		/// </summary>
		private bool HasData( Core.FreezeFrame dataSnapshot )
		{
			if ( dataSnapshot == null || dataSnapshot.Snapshots == null || dataSnapshot.Snapshots.Count == 0 )
				return false;

			return true;
		} // HasData

		/// <summary>
		/// Called on the UI thread. It disables the toolbar actions, shows the reading message and
		/// animation, empties the grid and hands ReadFrame to a background thread; calls made while
		/// a read is running are ignored.
		/// </summary>
		private void StartRead()
		{
			if ( !readInProgress )
			{
				readInProgress = true;

				refreshButton.Enabled = false;
				clearCodesButton.Enabled = false;
				exportButton.Enabled = false;
				saveButton.Enabled = false;

				ShowMessage( WelmeBex.Resources.General.Strings.ReadingDataText );
				// ShowMessage with text keeps the old image, so the image is cleared here before
				// the cycler starts.
				SetMessageImage( null );

				imageCycler.Running = true;
				bindingSource.Clear();

				// Read Freeze Frame Data
				Dispatch.UiDispatcher.RunInBackground( new MethodInvoker(ReadFrame) );
			} // if ( !readInProgress )
		} // StartRead

		/// <summary>
		/// A null frame just empties the grid. The warning appears only when there are snapshots
		/// and Codes is a non-null, empty list; a null Codes list gives no warning.
		/// </summary>
		private void DisplayFrame( Core.FreezeFrame dataBlock )
		{
			try
			{
				/*************************************
				* Display a warning if there is data but no DTCs
				*************************************/
				if ( HasData( dataBlock ) &&
					 dataBlock.Codes != null &&
					 dataBlock.Codes.Count == 0 )
					MessageBox.Show( this,
									WelmeBex.Resources.General.Strings.FreezeFrameDataWithNoCodesWarning,
									WelmeBex.Resources.General.Strings.WarningText,
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning );


				/*************************************
				* Display the read messages
				*************************************/
				bindingSource.SuspendBinding();
				// Binding is suspended for the rebuild and always resumed in finally, even when
				// adding a row throws.
				bindingSource.Clear();

				if ( dataBlock != null )
				{
					if ( dataBlock.CodeData != null )
						bindingSource.Add( new FreezeFrameView.FrameRow( new Core.TroubleCodePid( Vehicle.Diagnostics.ValueKind.Float,
																												DateTime.UtcNow, dataBlock.CodeData ) ) ); 

					// Rows keep snapshot order, and parameters keep their order within each
					// snapshot.
					foreach ( Core.Snapshot tmpSnapshot in dataBlock.Snapshots )
					foreach ( Core.ParameterBase tmpResult in tmpSnapshot )
						bindingSource.Add( new FrameRow( tmpResult ) );
				} // if ( dataBlock != null )
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
			finally
			{
			  bindingSource.ResumeBinding();
			} // try { ...
		} // DisplayFrame

		private void SetMessageImage( System.Drawing.Image message )
		{
			messageLabel.Image = message;
		} // SetMessageImage

		#endregion

		#region Control Events / Handlers
		private void OnExportClick( object sender, EventArgs e )
		{
			try
			{
				errorBanner.ClearError();

				/*************************************
				* Create our save file dialog
				*************************************/
				using ( SaveFileDialog saveFileDialog1 = new SaveFileDialog() )
				{
					// Export uses its own filter and no initial folder, unlike save and open; an
					// empty file name is ignored.
					saveFileDialog1.FileName  = global::App.PayloadLoader.els();
					saveFileDialog1.Filter = global::App.PayloadLoader.dih();

					if ( saveFileDialog1.ShowDialog( this ) == DialogResult.OK &&
						!string.IsNullOrEmpty( saveFileDialog1.FileName ) )
							ExportFrame( saveFileDialog1.FileName );
				} // using (SaveFileDialog saveFileDialog1 ...
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		} // OnExportClick

		private void OnSaveClick( object sender, System.EventArgs e )
		{
			try
			{
				context.ErrorBanner.ClearError();

				/*************************************
				* Create our save file dialog
				*************************************/
				using ( SaveFileDialog saveFileDialog1 = new SaveFileDialog() )
				{
					saveFileDialog1.InitialDirectory = DefaultFolder;
					saveFileDialog1.FileName = global::App.PayloadLoader.els();
					saveFileDialog1.DefaultExt = FileExtension;
					saveFileDialog1.Filter = FileFilter;

					// Cancelling the dialog leaves any existing file untouched.
					if ( saveFileDialog1.ShowDialog( this ) == DialogResult.OK )
						SaveFrame( saveFileDialog1.FileName );
				} // using (SaveFileDialog saveFileDialog1 ...
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		} // OnSaveClick

		private void OnOpenClick( System.Object sender, System.EventArgs e )
		{
			try
			{
				context.ErrorBanner.ClearError();

				/*************************************
				* Create our open file dialog
				*************************************/
				using ( OpenFileDialog openFileDialog1 = new OpenFileDialog() )
				{
					openFileDialog1.InitialDirectory = DefaultFolder;
					openFileDialog1.FileName = global::App.PayloadLoader.els();
					openFileDialog1.DefaultExt = FileExtension;
					openFileDialog1.Filter = FileFilter;

					if ( openFileDialog1.ShowDialog( this ) == DialogResult.OK )
					{
						CurrentFrame = LoadFrame( openFileDialog1.FileName );
						// A loaded frame gets the current options before display, the same
						// document OnOptionsChanged later pushes into the rows.
						CurrentFrame.Apply( controller.Options.Document );
						DisplayFrame( CurrentFrame );
					}
				} // using (OpenFileDialog openFileDialog1 ...
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		} // OnOpenClick

		private void OnRefreshClick( object sender, EventArgs e )
		{
			try
			{
				errorBanner.ClearError();

				StartRead();
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		} // OnRefreshClick

		private void OnClearCodesClick( object sender, EventArgs e )
		{
			try
			{
				errorBanner.ClearError();

				// Clearing is delegated to TroubleCodeClearer; only a successful clear leads to a
				// fresh read, through OnCodesCleared.
				TroubleCodeClearer.ClearTroubleCodes( this, context, new System.Action<bool>( OnCodesCleared ) );
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		} // OnClearCodesClick

		/// <summary>
		/// May be raised off the UI thread, so control updates are marshalled. Open is enabled only
		/// while disconnected; on connect an active view rereads, and on disconnect readInProgress
		/// is reset so the next connection can start a read.
		/// </summary>
		private void OnNewMessage( object sender, Core.DataChangedEventArgs e )
		{
			try
			{
				Dispatch.UiDispatcher.InvokeOnUi( this,
																	 new MethodInvoker( delegate() 
																	 {
																		try
																		{
																			refreshButton.Enabled = e.IsConnected;
																			clearCodesButton.Enabled = e.IsConnected;
																			openButton.Enabled = !e.IsConnected;

																			if ( e.IsConnected )
																			{
																				if ( isActive )
																					StartRead();
																			}
																			else
																				readInProgress = false;
																		}
																		catch ( Exception ex )
																		{
																			HandleError( ex );
																		}
																	 } ) );
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		} // OnNewMessage

		/// <summary>
		/// Pushes the new options document into every row's parameter; rows whose parameter is not
		/// a DataItem ignore it in FrameRow.ApplyOptions.
		/// </summary>
		private void OnOptionsChanged( object sender, Core.OptionsChangedEventArgs e )
		{
			Dispatch.UiDispatcher.InvokeOnUi( this,
																	 new MethodInvoker( delegate() 
																	 {
																		bindingSource.SuspendBinding();

																		try
																		{
																			foreach ( object o in bindingSource )
																			{
																				FrameRow tmpOBDwizPID = o as FrameRow;

																				if ( tmpOBDwizPID != null )
																					tmpOBDwizPID.ApplyOptions( e.Document );
																			} // foreach ( object o ...
																		}
																		catch ( Exception ex )
																		{
																			HandleError( ex );
																		}
																		finally
																		{
																			bindingSource.ResumeBinding();
																		} // try { ...
																	 } ) );
		} // OnOptionsChanged
		#endregion

		#region Private Methods / Handlers
		/// <summary>
		/// Columns bind by DataPropertyName to FrameRow's Name, Description, Value and Units with
		/// auto-generation off; the header and button texts set here are replaced by
		/// ApplyResourceStrings, and save and export start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.pidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.unitsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.openButton = new System.Windows.Forms.ToolStripButton();
			this.exportButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.refreshButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.clearCodesButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.messageLabel = new System.Windows.Forms.ToolStripLabel();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			this.toolStripContainer.ContentPanel.Controls.Add(this.dataGridView);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(508, 281);
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer.Name = "WmFFDataToolStripContainer";
			this.toolStripContainer.Size = new System.Drawing.Size(508, 320);
			this.toolStripContainer.TabIndex = 1;
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView.ColumnHeadersHeight = 26;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pidColumn,
            this.descriptionColumn,
            this.valueColumn,
            this.unitsColumn});
			this.dataGridView.DataSource = this.bindingSource;
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(0, 0);
			this.dataGridView.Margin = new System.Windows.Forms.Padding(1);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "WlFFDataDataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dataGridView.RowTemplate.Height = 25;
			this.dataGridView.Size = new System.Drawing.Size(508, 281);
			this.dataGridView.TabIndex = 1;
			this.pidColumn.DataPropertyName = "Name";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.pidColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.pidColumn.FillWeight = 25F;
			this.pidColumn.HeaderText = "Column1";
			this.pidColumn.Name = "WcTroubleCodeDataGridViewTextBoxColumn";
			this.pidColumn.ReadOnly = true;
			this.descriptionColumn.DataPropertyName = "Description";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.descriptionColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.descriptionColumn.HeaderText = "Description";
			this.descriptionColumn.Name = "Description";
			this.descriptionColumn.ReadOnly = true;
			this.valueColumn.DataPropertyName = "Value";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.valueColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.valueColumn.FillWeight = 40F;
			this.valueColumn.HeaderText = "Value";
			this.valueColumn.Name = "TroubleCodeDataGridViewTextBoxColumn";
			this.valueColumn.ReadOnly = true;
			this.unitsColumn.DataPropertyName = "Units";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.unitsColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.unitsColumn.FillWeight = 40F;
			this.unitsColumn.HeaderText = "Units";
			this.unitsColumn.Name = "WcStatusDataGridViewTextBoxColumn";
			this.unitsColumn.ReadOnly = true;
			this.bindingSource.DataSource = typeof(FreezeFrameView.FrameRow);
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveButton,
            this.openButton,
            this.exportButton,
            this.toolStripSeparator1,
            this.refreshButton,
            this.toolStripSeparator3,
            this.clearCodesButton,
            this.toolStripSeparator4,
            this.messageLabel});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "WtFFDataToolStrip";
			this.toolStrip.Size = new System.Drawing.Size(508, 39);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 0;
			this.saveButton.Enabled = false;
			this.saveButton.Image = ((System.Drawing.Image)(global::App.Localization.Images.BitmapImage147));
			this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveButton.Name = "WtSaveFFDataToolStripButton";
			this.saveButton.Size = new System.Drawing.Size(67, 36);
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
			this.openButton.Image = ((System.Drawing.Image)(global::App.Localization.Images.BitmapImage108));
			this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openButton.Name = "WtOpenFFDataToolStripButton";
			this.openButton.Size = new System.Drawing.Size(72, 36);
			this.openButton.Text = "Open";
			this.openButton.Click += new System.EventHandler(this.OnOpenClick);
			this.exportButton.Enabled = false;
			this.exportButton.Image = ((System.Drawing.Image)(global::App.Localization.Images.BitmapImage065));
			this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exportButton.Name = "WtExportFFDataToolStripButton";
			this.exportButton.Size = new System.Drawing.Size(76, 36);
			this.exportButton.Text = "Export";
			this.exportButton.Click += new System.EventHandler(this.OnExportClick);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			this.refreshButton.Image = ((System.Drawing.Image)(global::App.Localization.Images.BitmapImage140));
			this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.refreshButton.Name = "WtLoadFFDataToolStripButton";
			this.refreshButton.Size = new System.Drawing.Size(82, 36);
			this.refreshButton.Text = "Refresh";
			this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			this.clearCodesButton.Image = ((System.Drawing.Image)(global::App.Localization.Images.BitmapImage015));
			this.clearCodesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.clearCodesButton.Name = "WtClearCodesToolStripButton";
			this.clearCodesButton.Size = new System.Drawing.Size(150, 36);
			this.clearCodesButton.Text = "Clear Trouble Codes";
			this.clearCodesButton.Click += new System.EventHandler(this.OnClearCodesClick);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
			this.messageLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.messageLabel.Name = "wtMessageLabel";
			this.messageLabel.Size = new System.Drawing.Size(0, 36);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FreezeFrameControl";
			this.Size = new System.Drawing.Size(508, 320);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Private Methods
		private void UpdateButtons()
		{
			try
			{
				// Save and export are enabled exactly when a frame is current.
				saveButton.Enabled = currentFrame != null;

				exportButton.Enabled = saveButton.Enabled;
			} // try
			catch ( Exception ex )
			{
				HandleError( ex );
			} // catch ( Exception ex )
		} // UpdateButtons


		/// <summary>
		/// Runs on a background thread. A frame without snapshots is stored as null, which disables
		/// save and export through CurrentFrame and makes FinishRead show the no-data message. The
		/// finally block clears readInProgress and schedules FinishRead even after an error.
		/// </summary>
		private void ReadFrame()
		{
			try
			{
				readFrame = controller.Reader.ReadFreezeFrame( 0 );
				// This recorded MIL is what MilChanged compares against before IsActive starts
				// another read.
				lastMil = controller.Connection.LastMil;

				// We may get combined freeze frames with an MIL=On, that have no content...
				if ( !HasData( readFrame ) )
					readFrame = null;

				CurrentFrame = readFrame;

				Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker(ShowReadFrame) );
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
			finally
			{
				readInProgress = false;

				Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker(FinishRead) );
			} // try { ...
		} // ReadFrame

		private void ShowReadFrame()
		{
			// Lets DisplayFrame run on the UI thread with the frame ReadFrame stored.
			DisplayFrame( readFrame );
		} // ShowReadFrame

		/// <summary>
		/// After a successful read, ShowMessage gets null, which hides the label and clears the
		/// animation's last image; refresh and clear are re-enabled either way.
		/// </summary>
		private void FinishRead()
		{
			imageCycler.Running = false;

			/*************************************
			* Set error message
			*************************************/
			string tmpMessage = null;
			if ( readFrame == null )
			{
				tmpMessage = WelmeBex.Resources.General.Strings.NoFreezeFrameDataAvailableText;
				SetMessageImage( global::App.Localization.Images.BitmapImage061 );
			} // if

			ShowMessage( tmpMessage );

			refreshButton.Enabled = true;
			clearCodesButton.Enabled = true;
		} // FinishRead

		private void OnCodesCleared( bool bSuccess )
		{
			// The callback may come from another thread, so the reread is marshalled; a failed
			// clear leaves the grid as it is.
			if ( bSuccess )
				Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker(RestartRead) );
		} // OnCodesCleared

		private void RestartRead()
		{
			try
			{
				// Wrapped so an exception while restarting goes to the banner instead of escaping
				// the dispatched call.
				StartRead();
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		} // RestartRead

		#endregion
	} // FreezeFrameView
} // namespace
