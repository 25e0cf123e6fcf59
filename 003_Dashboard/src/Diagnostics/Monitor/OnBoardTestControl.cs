/*
 * Shows the on-board tests read from the vehicle module in a grid and lets the user activate one
 * test at a time. Attach must run first: it stores the context that Active, ShouldRead and every
 * handler dereference, and it subscribes to connection changes. Turning Active on, or a connection
 * while active, calls ReadXmitData, which runs ReadData on a background thread. ReadData fetches
 * the records and marshals ChangeVehicleTypeCallback back to the UI thread, which wraps each
 * record in a TestRow for the grid. The fields isReading, testRecords and lastReadMode are written
 * on the background thread and read on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Localization;
using Core;
using Dashboard;
using Dispatch;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Diagnostics.Monitor
{
	/// <summary>
	/// This is the Mode 08 on-board test control.
	/// </summary>
	public partial class OnBoardTestControl : UserControl, IConfigurable, IApplyResources
	{
		/// <summary>
		/// The application context.
		/// </summary>
		private IAppContext context;

		/// <summary>
		/// Cycles the busy image while data is being read.
		/// </summary>
		private ImageCycler busyImageCycler;

		/// <summary>
		/// Specifies whether data is currently being read.
		/// </summary>
		private Boolean isReading;

		/// <summary>
		/// The mode at the time of the last read.
		/// </summary>
		private Int32 lastReadMode;

		/// <summary>
		/// Specifies whether this control is active.
		/// </summary>
		private Boolean active;

		/// <summary>
		/// Specifies whether this control has been initialized.
		/// </summary>
		private Boolean initialized;

		/// <summary>
		/// The tests read from the vehicle by the last read.
		/// </summary>
		private List<TestRecord> testRecords;

		/// <summary>
		/// The designer components.
		/// </summary>
		private IContainer components;

		private DataGridView Mode08DataGridView;
		private BindingSource Mode08BindingSource;
		private DataGridViewButtonColumn ActivateColumn;
		private DataGridViewTextBoxColumn TestIdColumn;
		private DataGridViewTextBoxColumn DescriptionColumn;
		private DataGridViewTextBoxColumn StatusColumn;
		private TableLayoutPanel MainTableLayoutPanel;
		private ToolStripContainer MainToolStripContainer;
		private ToolStrip Mode08ToolStrip;
		private ToolStripLabel Mode08TestsToolStripLabel;
		private ToolStripSeparator StartOrStopSeparator;
		private ToolStripLabel StartOrStopInformationalLabel;
		private PictureBox WarningPictureBox;
		private TableLayoutPanel NoticeTableLayoutPanel;
		private Label AdviceLabel;
		private TextBox Mode08NoticeTextBox;
		private PictureBox NoticePictureBox;

		/// <summary>
		/// Initializes a new instance of the OnBoardTestControl class.
		/// </summary>
		public OnBoardTestControl()
		{
			// The list starts empty rather than null. With lastReadMode at -1, ShouldRead is true
			// on the first activation unless GetMode itself returns -1.
			testRecords = new List<TestRecord>();
			lastReadMode = -1;
			// ApplyResourceStrings must come after this call because it writes to the columns and
			// labels created here. It replaces the texts the designer code set.
			InitializeComponent();
			ApplyResourceStrings();
			// Hides the status label and separator until a read starts.
			SetMessage( null );
			// Gives SetPictureBoxImage to the cycler. ReadXmitData and the end-of-read paths
			// switch the cycler on and off through Running.
			busyImageCycler = ImageCycler.Create( new ImageHandler( SetPictureBoxImage ) );
		}

		/// <summary>
		/// Sets a value indicating whether this control is active.
		/// </summary>
		public Boolean Active
		{
			// The setter is write-only and acts only on a real change, so setting the same value
			// twice starts no second read.
			set
			{
				try
				{
					if ( active != value )
					{
						active = value;

						// If the connection to vehicle is currently valid, the control
						// is active and test data hasn't been updated, then read new data. 
						if ( context.Obd.Connection.IsConnectionValid() && active && ShouldRead )
						{
							ReadXmitData();
						}
					}
				}
				catch ( Exception ex )
				{
					// Failures are shown in the error banner instead of reaching the caller.
					HandleError( ex );
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the data should be read.
		/// </summary>
		private Boolean ShouldRead
		{
			// True when the connection's mode differs from the one recorded by the last successful
			// ReadData. For example, lastReadMode 2 and GetMode 3 gives true. A failed read leaves
			// lastReadMode unchanged, so the next activation retries.
			get { return lastReadMode != context.Obd.Connection.GetMode(); }
		}

		/// <summary>
		/// Attaches the control to the application context.
		/// </summary>
		/// <param name="appContext">
		/// The application context.
		/// </param>
		public void Attach( IAppContext appContext )
		{
			// Later calls do nothing. This keeps the handler from being registered twice and means
			// a second context is ignored.
			if ( !initialized )
			{
				initialized = true;
				// Forces the window handle into existence, because connection events may arrive
				// before the control is shown, and marshalling onto a control needs its handle.
				CreateHandle();
				context = appContext;
				context.Obd.Connection.AddConnectionChangedHandler( new EventHandler<DataChangedEventArgs>( Device_VehicleModuleConnectionChanged ) );
			}
		}

		/// <summary>
		/// Applies the resource file strings to the controls in the user control.
		/// </summary>
		public void ApplyResourceStrings()
		{
			// Called again after a language change, these overwrite the designer texts with the
			// current resource strings.
			ActivateColumn.HeaderText = Strings.ActivateText;
			TestIdColumn.HeaderText = Strings.TestIdText;
			DescriptionColumn.HeaderText = Strings.DescriptionText;
			StatusColumn.HeaderText = Strings.StatusText;

			Mode08NoticeTextBox.Text = Strings.Mode08LongDescriptionText;
			Mode08TestsToolStripLabel.Text = Strings.Mode08OnBoardTestsText;
			AdviceLabel.Text = Strings.Mode08Warning;
		}

		/// <summary>
		/// Force Mode08 Data to Read.
		/// </summary>
		private void ReadXmitData()
		{
			// A request made while a read is running is dropped, not queued. The flag is cleared
			// in ReadData's finally block or on disconnect.
			if ( !isReading )
			{
				isReading = true;
				SetMessage( Strings.ReadingDataText );
				// Clears any "not available" image left by an earlier empty result.
				SetPictureBoxImage( null );

				busyImageCycler.Running = true;

				// Old rows are removed at once, so they are not shown while the new read runs.
				Mode08BindingSource.Clear();
				UiDispatcher.RunInBackground( new MethodInvoker( ReadData ) );
			}
		}

		/// <summary>
		/// Starts the test of the given row and updates its status.
		/// </summary>
		/// <param name="item">
		/// The item.
		/// </param>
		private void UpdateWhetherMonitoredUntilActivation( TestRow item )
		{
			// Starts as false, so if IsTestSupported throws, the finally block still marks the row
			// Fail before the exception reaches the caller.
			Boolean isSupported = false;

			try
			{
				isSupported = context.Obd.VehicleModule().IsTestSupported( item.TestIdValue );
			}
			finally
			{
				item.Status = isSupported ? Strings.OnText : Strings.FailText;
			}
		}

		/// <summary>
		/// Applies the new skin.
		/// </summary>
		/// <param name="skin">
		/// The skin.
		/// </param>
		public void Configure( Skin skin )
		{
			// Skins every child control first; the two colour lines below then override the text
			// box.
			ThemeManager.ApplyToChildren( this, skin );

			// Although the skin has been applied, the text box doesn't appear distinct from 
			// the background of its container.
			Mode08NoticeTextBox.BackColor = AdviceLabel.BackColor;
			Mode08NoticeTextBox.ForeColor = AdviceLabel.ForeColor;
		}

		/// <summary>
		/// Displays an error to the user.
		/// </summary>
		/// <param name="ex">
		/// The exception.
		/// </param>
		private void HandleError( Exception ex )
		{
			context.ErrorBanner.DisplayError( ex );
		}

		/// <summary>
		/// Sets the status image.
		/// </summary>
		/// <param name="image">
		/// The image.
		/// </param>
		private void SetPictureBoxImage( Image image )
		{
			StartOrStopInformationalLabel.Image = image;
		}

		/// <summary>
		/// Sets the message.
		/// </summary>
		/// <param name="text">
		/// The text.
		/// </param>
		private void SetMessage( String text )
		{
			// Null or empty hides the label and separator and clears the image. Any other text is
			// shown as both label text and tooltip, and the current image is left as it is.
			if ( String.IsNullOrEmpty( text ) )
			{
				StartOrStopInformationalLabel.Visible = false;
				StartOrStopSeparator.Visible = false;
				SetPictureBoxImage( null );
			}
			else
			{
				StartOrStopInformationalLabel.Visible = true;
				StartOrStopSeparator.Visible = true;
				StartOrStopInformationalLabel.Text = text;
				StartOrStopInformationalLabel.ToolTipText = text;
			}
		}

		/// <summary>
		/// Handles a change of the vehicle connection.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The <see cref="DataChangedEventArgs" /> instance containing the event data.
		/// </param>
		private void Device_VehicleModuleConnectionChanged( Object sender, DataChangedEventArgs e )
		{
			try
			{
				// The event may come from a non-UI thread, so the work is marshalled. The outer
				// catch covers a failure of the marshalling itself.
				UiDispatcher.InvokeOnUi( this, delegate()
				{
					try
					{
						// An inactive control skips the read. The Active setter later decides
						// through ShouldRead whether to read.
						if ( e.IsConnected )
						{
							// Only read data in Mode 08 if it is active
							if ( active )
							{
								ReadXmitData();
							}
						}
						else
						{
							// Resetting isReading lets the next connection start a read. The grid
							// rows stay until the next ChangeVehicleTypeCallback replaces them.
							isReading = false;
							testRecords.Clear();
						}
					}
					catch ( Exception ex )
					{
						HandleError( ex );
					}
				} );
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		}

		/// <summary>
		/// Handles a click on a cell of the test grid.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The <see cref="DataGridViewCellEventArgs" /> instance containing the event data.
		/// </param>
		private void Mode08DataGridView_CellContentClick( Object sender, DataGridViewCellEventArgs e )
		{
			try
			{
				// Reacts only to the Activate button of a data row, since RowIndex is -1 for the
				// header, and only while the connection is valid.
				if ( e.RowIndex >= 0 && e.ColumnIndex == Mode08DataGridView.Columns.IndexOf( ActivateColumn ) && context.Obd.Connection.IsConnectionValid() )
				{
					// The row is taken on the UI thread, so the background delegate keeps it even
					// if the binding source is cleared meanwhile.
					TestRow row = (TestRow) Mode08BindingSource[e.RowIndex];

					UiDispatcher.RunInBackground( delegate()
					{
						try
						{
							UpdateWhetherMonitoredUntilActivation( row );
							// TestRow.Status raises no change notification, so the grid is
							// refreshed on the UI thread to show the new status.
							UiDispatcher.InvokeOnUi( this, new MethodInvoker( RefreshGrid ) );
						}
						catch ( Exception ex )
						{
							HandleError( ex );
						}
					} );
				}
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		}

		/// <summary>
		/// Reads the supported tests from the vehicle.
		/// </summary>
		private void ReadData()
		{
			try
			{
				// The list is replaced whole, never edited in place.
				testRecords = context.Obd.VehicleModule().GetBitArraysMode08();
				// The mode is recorded only after the read succeeds.
				lastReadMode = context.Obd.Connection.GetMode();
				UiDispatcher.InvokeOnUi( this, new MethodInvoker( ChangeVehicleTypeCallback ) );
			}
			catch ( Exception ex )
			{
				// On failure, the cycler is stopped and the message hidden. The grid stays empty
				// because ReadXmitData already cleared it.
				UiDispatcher.InvokeOnUi( this, delegate()
				{
					busyImageCycler.Running = false;
					SetMessage( null );
				} );
				HandleError( ex );
			}
			finally
			{
				// Runs on success and on failure, so a later ReadXmitData is not blocked.
				isReading = false;
			}
		}

		/// <summary>
		/// Shows the tests that were read in the grid.
		/// </summary>
		private void ChangeVehicleTypeCallback()
		{
			// Suspending binding stops the grid from updating after every Add.
			Mode08BindingSource.SuspendBinding();
			Mode08BindingSource.Clear();

			try
			{
				// A null or empty list leaves the grid empty, which the finally block reports as
				// not available.
				if ( testRecords != null && testRecords.Count > 0 )
				{
					// Can return null if not supported
					foreach ( TestRecord test in testRecords )
					{
						Mode08BindingSource.Add( new TestRow( test ) );
					}
				}
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
			finally
			{
				// Runs even if an Add throws, so binding always resumes and the cycler always
				// stops.
				Mode08BindingSource.ResumeBinding();
				busyImageCycler.Running = false;

				String status = null;

				// With 0 rows, the image is set first and SetMessage then shows the text without
				// clearing it. With 1 or more rows, status stays null and SetMessage hides the
				// label.
				if ( Mode08BindingSource.Count == 0 )
				{
					status = Strings.NotAvailableText;
					SetPictureBoxImage( Images.BitmapImage061 );
				}

				SetMessage( status );
			}
		}

		/// <summary>
		/// Refreshes the grid.
		/// </summary>
		private void RefreshGrid()
		{
			try
			{
				Mode08DataGridView.Refresh();
			}
			catch ( Exception ex )
			{
				HandleError( ex );
			}
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// Indicates whether you want to dispose of this object.
		/// </param>
		protected override void Dispose( Boolean disposing )
		{
			// components owns the binding source. When disposing is false, managed parts are
			// skipped.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the controls.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle testIdCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle descriptionCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle statusCellStyle = new DataGridViewCellStyle();
			MainToolStripContainer = new ToolStripContainer();
			MainTableLayoutPanel = new TableLayoutPanel();
			Mode08DataGridView = new DataGridView();
			ActivateColumn = new DataGridViewButtonColumn();
			TestIdColumn = new DataGridViewTextBoxColumn();
			DescriptionColumn = new DataGridViewTextBoxColumn();
			StatusColumn = new DataGridViewTextBoxColumn();
			Mode08BindingSource = new BindingSource( components );
			NoticeTableLayoutPanel = new TableLayoutPanel();
			WarningPictureBox = new PictureBox();
			AdviceLabel = new Label();
			Mode08NoticeTextBox = new TextBox();
			NoticePictureBox = new PictureBox();
			Mode08ToolStrip = new ToolStrip();
			Mode08TestsToolStripLabel = new ToolStripLabel();
			StartOrStopSeparator = new ToolStripSeparator();
			StartOrStopInformationalLabel = new ToolStripLabel();
			MainToolStripContainer.ContentPanel.SuspendLayout();
			MainToolStripContainer.TopToolStripPanel.SuspendLayout();
			MainToolStripContainer.SuspendLayout();
			MainTableLayoutPanel.SuspendLayout();
			((ISupportInitialize) Mode08DataGridView).BeginInit();
			((ISupportInitialize) Mode08BindingSource).BeginInit();
			NoticeTableLayoutPanel.SuspendLayout();
			((ISupportInitialize) WarningPictureBox).BeginInit();
			((ISupportInitialize) NoticePictureBox).BeginInit();
			Mode08ToolStrip.SuspendLayout();
			SuspendLayout();
			// 
			// MainToolStripContainer
			// 
			MainToolStripContainer.ContentPanel.Controls.Add( MainTableLayoutPanel );
			MainToolStripContainer.ContentPanel.Size = new Size( 618, 311 );
			MainToolStripContainer.Dock = DockStyle.Fill;
			MainToolStripContainer.Location = new Point( 0, 0 );
			MainToolStripContainer.Name = PayloadLoader.fiz();
			MainToolStripContainer.Size = new Size( 618, 346 );
			MainToolStripContainer.TabIndex = 4;
			MainToolStripContainer.TopToolStripPanel.Controls.Add( Mode08ToolStrip );
			// 
			// MainTableLayoutPanel
			// 
			MainTableLayoutPanel.ColumnCount = 1;
			MainTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			MainTableLayoutPanel.Controls.Add( Mode08DataGridView, 0, 1 );
			MainTableLayoutPanel.Controls.Add( NoticeTableLayoutPanel, 0, 0 );
			MainTableLayoutPanel.Dock = DockStyle.Fill;
			MainTableLayoutPanel.Location = new Point( 0, 0 );
			MainTableLayoutPanel.Name = PayloadLoader.dcp();
			MainTableLayoutPanel.RowCount = 2;
			MainTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, 95F ) );
			MainTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
			MainTableLayoutPanel.Size = new Size( 618, 311 );
			MainTableLayoutPanel.TabIndex = 3;
			// 
			// Mode08DataGridView
			// 
			Mode08DataGridView.AllowUserToAddRows = false;
			Mode08DataGridView.AllowUserToDeleteRows = false;
			Mode08DataGridView.AutoGenerateColumns = false;
			Mode08DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			Mode08DataGridView.BackgroundColor = Color.WhiteSmoke;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font( PayloadLoader.ddb(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0 );
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			Mode08DataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
			Mode08DataGridView.ColumnHeadersHeight = 26;
			Mode08DataGridView.Columns.AddRange( new DataGridViewColumn[] { ActivateColumn, TestIdColumn, DescriptionColumn, StatusColumn } );
			Mode08DataGridView.DataSource = Mode08BindingSource;
			Mode08DataGridView.Dock = DockStyle.Fill;
			Mode08DataGridView.Location = new Point( 1, 96 );
			Mode08DataGridView.Margin = new Padding( 1 );
			Mode08DataGridView.MultiSelect = false;
			Mode08DataGridView.Name = PayloadLoader.dhv();
			Mode08DataGridView.ReadOnly = true;
			Mode08DataGridView.RowHeadersVisible = false;
			Mode08DataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			Mode08DataGridView.RowTemplate.Height = 30;
			Mode08DataGridView.Size = new Size( 616, 214 );
			Mode08DataGridView.TabIndex = 2;
			Mode08DataGridView.CellContentClick += new DataGridViewCellEventHandler( Mode08DataGridView_CellContentClick );
			// 
			// ActivateColumn
			// 
			ActivateColumn.FillWeight = 30F;
			ActivateColumn.HeaderText = PayloadLoader.ftg();
			ActivateColumn.Name = PayloadLoader.fth();
			ActivateColumn.ReadOnly = true;
			ActivateColumn.Text = PayloadLoader.ftg();
			ActivateColumn.UseColumnTextForButtonValue = true;
			// 
			// TestIdColumn
			// 
			TestIdColumn.DataPropertyName = PayloadLoader.fti();
			testIdCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			TestIdColumn.DefaultCellStyle = testIdCellStyle;
			TestIdColumn.FillWeight = 35F;
			TestIdColumn.HeaderText = PayloadLoader.ftj();
			TestIdColumn.Name = PayloadLoader.ftk();
			TestIdColumn.ReadOnly = true;
			// 
			// DescriptionColumn
			// 
			DescriptionColumn.DataPropertyName = PayloadLoader.dge();
			descriptionCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DescriptionColumn.DefaultCellStyle = descriptionCellStyle;
			DescriptionColumn.FillWeight = 132.072F;
			DescriptionColumn.HeaderText = PayloadLoader.dge();
			DescriptionColumn.Name = PayloadLoader.dhq();
			DescriptionColumn.ReadOnly = true;
			// 
			// StatusColumn
			// 
			StatusColumn.DataPropertyName = PayloadLoader.ftl();
			statusCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			StatusColumn.DefaultCellStyle = statusCellStyle;
			StatusColumn.FillWeight = 47.08122F;
			StatusColumn.HeaderText = PayloadLoader.ftl();
			StatusColumn.Name = PayloadLoader.ftl();
			StatusColumn.ReadOnly = true;
			// 
			// Mode08BindingSource
			// 
			Mode08BindingSource.DataSource = typeof( TestRow );
			// 
			// NoticeTableLayoutPanel
			// 
			NoticeTableLayoutPanel.ColumnCount = 2;
			NoticeTableLayoutPanel.ColumnStyles.Add( new ColumnStyle() );
			NoticeTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100F ) );
			NoticeTableLayoutPanel.Controls.Add( WarningPictureBox, 0, 0 );
			NoticeTableLayoutPanel.Controls.Add( AdviceLabel, 1, 0 );
			NoticeTableLayoutPanel.Controls.Add( Mode08NoticeTextBox, 1, 2 );
			NoticeTableLayoutPanel.Controls.Add( NoticePictureBox, 0, 2 );
			NoticeTableLayoutPanel.Dock = DockStyle.Fill;
			NoticeTableLayoutPanel.Location = new Point( 3, 3 );
			NoticeTableLayoutPanel.Name = PayloadLoader.dnv();
			NoticeTableLayoutPanel.RowCount = 3;
			NoticeTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, 30F ) );
			NoticeTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, 5F ) );
			NoticeTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100F ) );
			NoticeTableLayoutPanel.Size = new Size( 612, 89 );
			NoticeTableLayoutPanel.TabIndex = 6;
			// 
			// WarningPictureBox
			// 
			WarningPictureBox.Dock = DockStyle.Fill;
			WarningPictureBox.Image = Images.BitmapImage172;
			WarningPictureBox.InitialImage = null;
			WarningPictureBox.Location = new Point( 3, 3 );
			WarningPictureBox.Name = PayloadLoader.dnw();
			WarningPictureBox.Size = new Size( 24, 24 );
			WarningPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			WarningPictureBox.TabIndex = 0;
			WarningPictureBox.TabStop = false;
			// 
			// AdviceLabel
			// 
			AdviceLabel.AutoSize = true;
			AdviceLabel.Dock = DockStyle.Fill;
			AdviceLabel.Location = new Point( 33, 0 );
			AdviceLabel.Name = PayloadLoader.dnx();
			AdviceLabel.Size = new Size( 576, 30 );
			AdviceLabel.TabIndex = 1;
			AdviceLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// Mode08NoticeTextBox
			// 
			Mode08NoticeTextBox.BackColor = SystemColors.Control;
			Mode08NoticeTextBox.BorderStyle = BorderStyle.None;
			Mode08NoticeTextBox.Dock = DockStyle.Fill;
			Mode08NoticeTextBox.Location = new Point( 35, 38 );
			Mode08NoticeTextBox.Margin = new Padding( 5, 3, 3, 3 );
			Mode08NoticeTextBox.Multiline = true;
			Mode08NoticeTextBox.Name = PayloadLoader.ftm();
			Mode08NoticeTextBox.Size = new Size( 574, 48 );
			Mode08NoticeTextBox.TabIndex = 2;
			// 
			// NoticePictureBox
			// 
			NoticePictureBox.Dock = DockStyle.Top;
			NoticePictureBox.Image = Images.BitmapImage080;
			NoticePictureBox.Location = new Point( 3, 35 );
			NoticePictureBox.Margin = new Padding( 3, 0, 3, 3 );
			NoticePictureBox.Name = PayloadLoader.ftn();
			NoticePictureBox.Size = new Size( 24, 24 );
			NoticePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			NoticePictureBox.TabIndex = 3;
			NoticePictureBox.TabStop = false;
			// 
			// Mode08ToolStrip
			// 
			Mode08ToolStrip.Dock = DockStyle.None;
			Mode08ToolStrip.ImageScalingSize = new Size( 32, 32 );
			Mode08ToolStrip.Items.AddRange( new ToolStripItem[] { Mode08TestsToolStripLabel, StartOrStopSeparator, StartOrStopInformationalLabel } );
			Mode08ToolStrip.Location = new Point( 0, 0 );
			Mode08ToolStrip.Name = PayloadLoader.dgj();
			Mode08ToolStrip.Size = new Size( 618, 35 );
			Mode08ToolStrip.Stretch = true;
			Mode08ToolStrip.TabIndex = 0;
			// 
			// Mode08TestsToolStripLabel
			// 
			Mode08TestsToolStripLabel.Font = new Font( PayloadLoader.dgu(), 9F, FontStyle.Bold );
			Mode08TestsToolStripLabel.Image = Images.BitmapImage106;
			Mode08TestsToolStripLabel.Name = PayloadLoader.fto();
			Mode08TestsToolStripLabel.Size = new Size( 201, 32 );
			Mode08TestsToolStripLabel.Text = PayloadLoader.ftp();
			// 
			// StartOrStopSeparator
			// 
			StartOrStopSeparator.Name = PayloadLoader.ftq();
			StartOrStopSeparator.Size = new Size( 6, 35 );
			// 
			// StartOrStopInformationalLabel
			// 
			StartOrStopInformationalLabel.Font = new Font( PayloadLoader.dgu(), 9F, FontStyle.Bold );
			StartOrStopInformationalLabel.Name = PayloadLoader.dgy();
			StartOrStopInformationalLabel.Size = new Size( 0, 32 );
			// 
			// OnBoardTestControl
			// 
			AutoScaleDimensions = new SizeF( 6F, 13F );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( MainToolStripContainer );
			Name = PayloadLoader.ftr();
			Size = new Size( 618, 346 );
			MainToolStripContainer.ContentPanel.ResumeLayout( false );
			MainToolStripContainer.TopToolStripPanel.ResumeLayout( false );
			MainToolStripContainer.TopToolStripPanel.PerformLayout();
			MainToolStripContainer.ResumeLayout( false );
			MainToolStripContainer.PerformLayout();
			MainTableLayoutPanel.ResumeLayout( false );
			((ISupportInitialize) Mode08DataGridView).EndInit();
			((ISupportInitialize) Mode08BindingSource).EndInit();
			NoticeTableLayoutPanel.ResumeLayout( false );
			NoticeTableLayoutPanel.PerformLayout();
			((ISupportInitialize) WarningPictureBox).EndInit();
			((ISupportInitialize) NoticePictureBox).EndInit();
			Mode08ToolStrip.ResumeLayout( false );
			Mode08ToolStrip.PerformLayout();
			ResumeLayout( false );
		}
	}
}
