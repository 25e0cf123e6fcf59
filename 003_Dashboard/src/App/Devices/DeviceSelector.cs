/*
 * Fills a grid with data link adapters and writes the one the user ticks back into the
 * application's device options. AttachController either shows only the adapter already chosen or
 * starts a background read of paired adapters. The read hands its list to ShowDevices, which
 * rebuilds the rows on the UI thread and clears the busy flag. IsActive carries that flag: each
 * change raises StateChanged and redraws the box in its loading or normal look. Clicks in the
 * Selected column replace the chosen device and untick every other row.
 */
using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Drawing ;
using System.Threading ;
using System.Windows.Forms ;

using Dashboard ;

using WelmeBex.Resources.General ;

namespace App.Devices
{
    using Strings = WelmeBex.Resources.General.Strings ;
    using SelectedDevice = DeviceSelection.SelectedDevice ;

    /// <summary>
    /// Lists paired adapters in a grid and keeps the row the user ticks as the application's
    /// selected data link device; busy state is reported through StateChanged.
    /// </summary>
    public class DeviceSelector : 
        UserControl,
        WelmeBex.Resources.IApplyResources,
        IStateNotifier,
        IConfigurable
    {
        // ********** Private State

        private IAppContext appContext ;

        private bool isBusy ;

        /// <summary>
        /// Backing delegate for StateChanged, updated without locks by its add and remove
        /// accessors.
        /// </summary>
        private EventHandler<EnabledChangedEventArgs> selectionChanged ;

        /// <summary>
        /// Last skin passed to Configure, applied again when loading ends; null means default
        /// colors.
        /// </summary>
        private Skin skin ;

        private IContainer components ;

        private DataGridView _DeviceList ;
        private BindingSource _DeviceListData ;
        private GroupBox _DeviceListBox ;
        private DataGridViewCheckBoxColumn _Selected ;
        private DataGridViewTextBoxColumn _Description ;
        private DataGridViewTextBoxColumn _Address ;
        private DataGridViewTextBoxColumn _Paired ;

        // ********** Construction + Destruction

        public DeviceSelector()
        {
            this.InitializeComponent() ;
            // Replaces the designer's fixed header texts with localized strings as soon as the
            // controls exist.
            this.ApplyResourceStrings() ;
        }

        // *** Public Methods ***

        public void AttachController( IAppContext k )
        {
            appContext = k ;

            var l = appContext.Toolbar.General.Options ;

            // A selection whose address differs from the default one is shown on its own without
            // scanning; only the default selection starts a paired-device read.
            if( l.GetDevice().GetAddress() != SelectedDevice.GetDefault().GetDevice().GetAddress() )
            {
                ShowDevices( new [] { l.GetDevice() } ) ;
            }
            else
            {
                LoadPairedDevices() ;
            }
        }

        // ----------

        public void ApplyResourceStrings()
        {
            _Selected.HeaderText = Strings.SelectedText ;

            _Description.HeaderText = Strings.DescriptionText ;

            _Address.HeaderText = Strings.AddressText ;

            // Unlike the other headers, this one is a fixed literal and not a resource string.
            _Paired.HeaderText = "Paired" ;

            _DeviceListBox.Text = Strings.DevicesText ;
        }

        // ----------

        public void RefreshBindingsAsync()
        {
            // ResetBindings(false) reports changed list contents but an unchanged item schema; it
            // runs on the UI thread because it redraws the grid.
            Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker( RefreshBindings ) ) ;
        }

        // ----------

        private void LoadPairedDevices()
        {
            // Set before the background read starts so the box shows its loading state;
            // ShowDevices or the error path sets it back.
            IsActive = true ;

            Dispatch.UiDispatcher.RunInBackground( new MethodInvoker( ReadPairedDevices ) ) ;
        }

        // ----------

        public new void Update()
        {
            // Declared with new, so it hides Control.Update only for callers holding a
            // DeviceSelector reference; through a Control reference the base repaint runs instead.
            LoadPairedDevices() ;
        }

        // ********** Events

        public event EventHandler<EnabledChangedEventArgs> StateChanged
        {
            add
            {
                var caller = selectionChanged ;

                EventHandler<EnabledChangedEventArgs> readValue ;

                // Compare-and-swap loop: if another thread changed the delegate between the read
                // and the exchange, CompareExchange returns that newer value and the combine is
                // retried on it.
                do
                {
                    readValue = caller ;

                    var newValue = ( EventHandler<EnabledChangedEventArgs> )Delegate.Combine( readValue, value ) ;

                    caller = Interlocked.CompareExchange( ref selectionChanged, newValue, readValue ) ;
                }
                while( caller != readValue ) ;
            }

            remove
            {
                var caller = selectionChanged ;

                EventHandler<EnabledChangedEventArgs> readValue ;

                do
                {
                    readValue = caller ;

                    var newValue = ( EventHandler<EnabledChangedEventArgs> )Delegate.Remove( readValue, value ) ;

                    caller = Interlocked.CompareExchange( ref selectionChanged, newValue, readValue ) ;
                }
                while( caller != readValue ) ;
            }
        }

        // ********** Event Callers

        protected void OnSelectionChanged( EnabledChangedEventArgs k )
        {
            // Copied to a local so a concurrent remove between the null check and the call cannot
            // leave a null delegate to invoke.
            var evt = selectionChanged ;

            if( evt != null )
            {
                evt( this, k ) ;
            }
        }

		// ********** Public Properties

		public bool IsActive
		{
			get
			{
				return isBusy ;
			}

			set
			{
				// Only a real change raises StateChanged, so setting the same value twice notifies
				// once.
				if( isBusy != value )
				{
					isBusy = value ;

					// The event fires on the thread that set the value, which can be the
					// background reader; only the visual update is marshalled.
					OnSelectionChanged( new EnabledChangedEventArgs( value ) ) ;

                    Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker( UpdateLoadingState ) ) ;
				}
			}
		}

        // ********** IConfigurable
 
        public void Configure( Skin k )
        {
            skin = k ;

 			// While loading, the theme is left for UpdateLoadingState to apply when busy clears,
 			// so the loading look is not overwritten.
 			if( !IsActive )
			{
				ThemeManager.ApplyToControl( this, k, true ) ;
			}
        }

        // *** Protected Methods ***

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose() ;
            }

            base.Dispose( disposing ) ;
        }

        // *** Private Methods ***

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container() ;
            this._DeviceList = new System.Windows.Forms.DataGridView() ;
            this._DeviceListData = new System.Windows.Forms.BindingSource( this.components ) ;
            this._DeviceListBox = new System.Windows.Forms.GroupBox() ;
            this._Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn() ;
            this._Description = new System.Windows.Forms.DataGridViewTextBoxColumn() ;
            this._Address = new System.Windows.Forms.DataGridViewTextBoxColumn() ;
            this._Paired = new System.Windows.Forms.DataGridViewTextBoxColumn() ;
            (( System.ComponentModel.ISupportInitialize )( this._DeviceList )).BeginInit() ;
            (( System.ComponentModel.ISupportInitialize )( this._DeviceListData )).BeginInit() ;
            this._DeviceListBox.SuspendLayout() ;
            this.SuspendLayout() ;
            // 
            // _DeviceList
            // 
            this._DeviceList.AllowUserToAddRows = false ;
            this._DeviceList.AllowUserToDeleteRows = false ;
            this._DeviceList.AutoGenerateColumns = false ;
            this._DeviceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill ;
            this._DeviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize ;
            this._DeviceList.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this._Selected,
            this._Description,
            this._Address,
            this._Paired} );
            this._DeviceList.DataSource = this._DeviceListData ;
            this._DeviceList.Dock = System.Windows.Forms.DockStyle.Fill ;
            this._DeviceList.Location = new System.Drawing.Point( 8, 21 ) ;
            this._DeviceList.MultiSelect = false ;
            this._DeviceList.Name = "_DeviceList" ;
            this._DeviceList.RowHeadersVisible = false ;
            this._DeviceList.RowTemplate.Height = 30 ;
            this._DeviceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect ;
            this._DeviceList.Size = new System.Drawing.Size( 537, 293 ) ;
            this._DeviceList.TabIndex = 0 ;
            this._DeviceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.OnCellContentClick ) ;
            this._DeviceList.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.OnCellContentClick ) ;
            // 
            // _DeviceListData
            // 
            this._DeviceListData.DataSource = typeof( DeviceRow ) ;
            // 
            // _DeviceListBox
            // 
            this._DeviceListBox.Controls.Add( this._DeviceList ) ;
            this._DeviceListBox.Dock = System.Windows.Forms.DockStyle.Fill ;
            this._DeviceListBox.Location = new System.Drawing.Point( 0, 0 ) ;
            this._DeviceListBox.Name = "_DeviceListBox" ;
            this._DeviceListBox.Padding = new System.Windows.Forms.Padding( 8 ) ;
            this._DeviceListBox.Size = new System.Drawing.Size( 553, 322 ) ;
            this._DeviceListBox.TabIndex = 2 ;
            this._DeviceListBox.TabStop = false ;
            this._DeviceListBox.Text = "Devices" ;
            // 
            // _Selected
            // 
            this._Selected.DataPropertyName = "Selected" ;
            this._Selected.FillWeight = 0.9273935F ;
            this._Selected.HeaderText = "Selected" ;
            this._Selected.MinimumWidth = 75 ;
            this._Selected.Name = "_Selected" ;
            // 
            // _Description
            // 
            this._Description.DataPropertyName = "Name" ;
            this._Description.FillWeight = 92.73935F ;
            this._Description.HeaderText = "Name" ;
            this._Description.Name = "_Description" ;
            this._Description.ReadOnly = true ;
            // 
            // _Address
            // 
            this._Address.DataPropertyName = "Address" ;
            this._Address.FillWeight = 92.73935F ;
            this._Address.HeaderText = "Address" ;
            this._Address.Name = "_Address" ;
            this._Address.ReadOnly = true ;
            // 
            // _Paired
            // 
            this._Paired.DataPropertyName = "IsPaired" ;
            this._Paired.FillWeight = 1F ;
            this._Paired.HeaderText = "Paired" ;
            this._Paired.MinimumWidth = 75 ;
            this._Paired.Name = "_Paired" ;
            this._Paired.ReadOnly = true ;
            // 
            // ctrl_MfgAutoDetectAdapterSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F ) ;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
            this.Controls.Add( this._DeviceListBox ) ;
            this.Name = "ctrl_MfgAutoDetectAdapterSelector" ;
            this.Size = new System.Drawing.Size( 553, 322 ) ;
            (( System.ComponentModel.ISupportInitialize )( this._DeviceList )).EndInit() ;
            (( System.ComponentModel.ISupportInitialize )( this._DeviceListData )).EndInit() ;
            this._DeviceListBox.ResumeLayout( false ) ;
            this.ResumeLayout( false ) ;

        }

        // ----------

        private void RefreshBindings()
        {
            try
            {
                this._DeviceListData.ResetBindings( false ) ;
            }
            catch( Exception exc )
            {
                ShowError( exc ) ;
            }
        }

        // ----------

        private void ReadPairedDevices()
        {
            try
            {
                ShowDevices( DeviceFactory.GetPairedDevices() ) ;
            }
            catch( Exception exc )
            {
                ShowError( exc ) ;

                // ShowDevices clears busy on success; this clears it when the read itself throws,
                // since ShowDevices is then not called.
                IsActive = false ;
            }
        }

        // ----------

        private void ShowError( Exception k )
        {
            // Errors go to the application's error banner, so AttachController must have run
            // before any read or click that can fail.
            appContext.ErrorBanner.DisplayError( k ) ;
        }

        // ----------

        private void ShowDevices( Device[] k )
        {
            Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker( () =>
            {
                try
                {
                    // Binding is suspended for the rebuild and resumed in the finally, even when
                    // adding a row throws.
                    this._DeviceListData.SuspendBinding() ;
        	   
        		    try
        		    {
                        this._DeviceListData.Clear() ;

                        foreach( var devInfo in k )
                        {
                            var dev = devInfo ;
                            // A row is ticked when its address matches the device currently held
                            // in the options.
                            var selected = ( devInfo.GetAddress() == this.appContext.Toolbar.General.Options.GetDevice().GetAddress() ) ;

                            if( selected )
                            {
                                // The options' own device object backs that row, with its paired
                                // flag and name refreshed from the scan, so the row and the
                                // options share one object.
                                dev = appContext.Toolbar.General.Options.GetDevice() ;

                                appContext.Toolbar.General.Options.GetDevice().SetIsPaired( devInfo.GetIsPaired() ) ;
                                appContext.Toolbar.General.Options.GetDevice().SetName( devInfo.GetName() ) ;
                            }
                            else if( k.Length == 1 )
                            {
                                // With exactly one device listed and no match, that device is
                                // chosen automatically and stored as the new selection; e.g. a
                                // scan returning one unknown adapter ticks it, while a scan
                                // returning two leaves both unticked.
                                selected = true ;

                                appContext.Toolbar.General.Options = new SelectedDevice( dev ) ;
                            }

                            this._DeviceListData.Add( new DeviceRow( dev )
                            {
                                Selected = selected
                            } ) ;
                        }
        		    }
        		    finally
        		    {
                        this._DeviceListData.ResumeBinding() ;

                        // Busy is cleared in the finally, so a failed rebuild still leaves the
                        // grid enabled.
                        this.IsActive = false;
            		}
                }
                catch( Exception exc )
                {
                    ShowError(exc) ;
                }
            } ) ) ;
        }

        // ----------

        private void OnCellContentClick( object k, DataGridViewCellEventArgs l )
        {
            try
            {
                // RowIndex is -1 for the header cell, so header clicks are ignored, as are clicks
                // in other columns; double-clicks reach this handler too and repeat the same
                // selection.
                if( ( l.ColumnIndex == this._Selected.Index ) && ( l.RowIndex >= 0 ) )
                {
                    this._DeviceListData.SuspendBinding() ;
        	   
        		    try
        		    {
                        // The clicked row's device becomes the application's selection before the
                        // ticks are redrawn.
                        appContext.Toolbar.General.Options = new SelectedDevice( ( ( DeviceRow )this._DeviceListData[ l.RowIndex ] ).Device ) ;

        				// Clears every other tick so at most one row is selected, like a radio
        				// group; e.g. clicking row 2 of 4 leaves only row 2 ticked.
        				for( int i = 0; i < this._DeviceList.Rows.Count; i++ )
        				{
        					bool selected = false ;

        					if( i == l.RowIndex )
        					{
        						selected = true ;
        					}

        					( ( DeviceRow )this._DeviceList.Rows[ i ].DataBoundItem ).Selected = selected ;
        				}
        		    }
        		    finally
        		    {
                        this._DeviceListData.ResumeBinding() ;
        		    }

        			// Repaints so the changed Selected values show, since DeviceRow raises no
        			// change notifications.
        			this._DeviceList.Refresh() ;
        		}
            }
            catch( Exception exc )
            {
                ShowError(exc) ;
            }
        }

        // ----------

        private void UpdateLoadingState()
        {
            if( isBusy )
            {
                // Loading look: a fixed caption, a disabled grid and a light green box.
                this._DeviceListBox.Text = "Loading Device List" ;
        		this._DeviceList.Enabled = false ;
        		this._DeviceListBox.BackColor = System.Drawing.Color.LightGreen ;
                this._DeviceListBox.ForeColor = SystemColors.ControlText ;

                return ;
            }

            this._DeviceListBox.Text = Strings.DevicesText ;

            this._DeviceList.Enabled = true ;

            // With a skin the theme sets the colors; without one only the back color is reset.
            if( skin != null )
            {
        		ThemeManager.ApplyToControl( this, skin, true ) ;

                return ;
            }
            
			this._DeviceListBox.BackColor = SystemColors.Control ;
        }
    }

    // *** Child Classes ***

    internal class DeviceRow
    {
        // *** Explicit Public Constructors ***

        public DeviceRow( Device k )
        {
            // Device is set only here; the grid columns bind to Name, Address, IsPaired and
            // Selected by property name.
            Device = k ;

            Selected = false ;
        }

        // ********** Public Properties

        public Device Device
        {
            get ;
            private set ;
        }

        // ----------

        public string Name
        {
            get
            {
                return Device.GetName() ;
            }
        }

        // ----------

        public long Address
        {
            get
            {
                return Device.GetAddress() ;
            }
        }

        // ----------

        public string IsPaired
        {
            get
            {
                // Returned as localized Yes or No text because the Paired column is a text column,
                // not a checkbox.
                if( !Device.GetIsPaired() )
                {
                    return Strings.NoText ;
                }

                return Strings.YesText ;
            }
        }

        // ----------

        public bool Selected { get ; set ; }
    }
}
