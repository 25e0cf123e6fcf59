/*
 * Fetches an activation code for the most recently cached account and shows the outcome in the
 * panel. RequestActivationCode marks the panel busy and builds a fresh message box. It then posts
 * that account's credentials with the customer data through ApiClient.IsTrial and finishes on the
 * UI thread, where the result fills the status label, message box and code field. The isWorking,
 * activationCode and isAccountValidated fields feed IsBusy, IsUnlocked and IsLicensed. Each change
 * is announced through RaiseStatusChanged or RaiseValueChanged so a host can read them again.
 */
using System ;
using System.Drawing ;
using System.Linq ;
using System.Text ;


using System.ComponentModel ;
using System.Windows.Forms ;

using Api ;
using b ;
using Licensing ;
using ScanTool.Connection ;

namespace App.Activation
{
    internal class ActivationCodePanel : 
        ActivationPanelBase
    {
        // ********** Private State

        private bool isWorking ;

        /// <summary>
        /// Set true only after a successful request; the failure path leaves it as it was.
        /// </summary>
        private bool isAccountValidated ;

        /// <summary>
        /// Holds the code from the last successful request; null before that and again after a
        /// failed one.
        /// </summary>
        private string activationCode ;

        private IContainer components ;

        private TableLayoutPanel _MainLayout ;
        private TableLayoutPanel _LookupResultPanel ;
        private Label _LookupResultActivationCodeLabel ;
        private TextBox _LookupResultActivationCode ;
        private Panel _MessagePanel ;
        private Label _LookupResultStatus ;

        // ********** Construction + Destruction

        public ActivationCodePanel()
		{
            this.InitializeComponent() ;
            
            // The code row stays hidden until a request succeeds, so the empty read-only field
            // does not show before there is a code.
            this._LookupResultPanel.Visible = false ;
        }

        // ********** Internal Properties

        internal override bool IsBusy
        {
            get
            {
                return this.isWorking ;
            }
        }

        // ----------

        internal override bool IsUnlocked
        {
            get
            {
                // True only when the stored code passes ProductKeyFormat.IsValidLongKey; only a
                // successful request sets a non-null code.
                return ProductKeyFormat.IsValidLongKey( this.StoredActivationCode ) ;
            }
        }

        // ----------

        internal override bool IsLicensed
        {
            get
            {
                return this.isAccountValidated ;
            }
        }

        // ----------

        internal string StoredActivationCode
        {
            get
            {
                return this.activationCode ;
            }

            private set
            {
                this.activationCode = value ;
            }
        }

        // ********** Internal Methods

        internal void RequestActivationCode( Customer licInfo )
        {
            // A stored code ends the call here, so a second request does not replace a successful
            // result; after a failure the code is null again and a retry goes ahead.
            if( !string.IsNullOrEmpty( this.StoredActivationCode ) ) return;
		    	    
            this.isWorking = true ;

            // Raised after isWorking is set so that listeners reading IsBusy see true.
            this.RaiseStatusChanged( EventArgs.Empty ) ;

            this._LookupResultStatus.Text = PayloadLoader.flv() ;

            // Each request replaces the message box, so text from an earlier attempt does not
            // remain.
            this._MessagePanel.Controls.Clear() ;

            // A borderless read-only TextBox lets the message be selected and copied while it
            // looks like a label.
            var statusMessage = new TextBox { Multiline = true, BackColor = SystemColors.Control, BorderStyle = System.Windows.Forms.BorderStyle.None, Dock = DockStyle.Fill, TextAlign = HorizontalAlignment.Left, ReadOnly = true, TabStop = false } ;

            statusMessage.Font = new System.Drawing.Font( statusMessage.Font.FontFamily, 9.0f ) ;

            this._MessagePanel.Controls.Add( statusMessage ) ;

            // Of all cached licenses in the connection storage directory, the one with the latest
            // AsOf is used; an empty cache yields null.
            var recentAccount = RegistrationService.CachedLicenses( ConnectionManager.Instance.StorageDirectory ).OrderByDescending( lic => lic.AsOf ).FirstOrDefault() ;

            if( null == recentAccount )
            {
                this._LookupResultStatus.Text = PayloadLoader.flx() ;

                statusMessage.Text = PayloadLoader.fly() ;

                // Busy is cleared by hand here because the finally that normally clears it is in
                // the continuation, which does not run on this path.
                this.isWorking = false ;

                this.RaiseStatusChanged( EventArgs.Empty ) ;

                return ;
            }

            ApiClient.IsTrial.PostAsync( recentAccount.UserName, recentAccount.Password, licInfo ).ContinueWith( task =>
            {
                // The continuation may run off the UI thread, so all control updates are
                // marshalled to the UI thread first.
                Dispatch.UiDispatcher.InvokeOnUi( this, new MethodInvoker( () =>
                {
                    try
                    {
                        if( task.IsFaulted )
                        {
                            this._LookupResultStatus.Text = WelmeBex.Resources.General.Strings.FailedToRetrieveNewActivationCodeText ;

                            // A faulted task wraps its error in an AggregateException, whose
                            // InnerException is the first underlying error.
                            var e = task.Exception.InnerException ;

                            var activationError = ( e as ActivationException ) ;

                            if( activationError != null )
                            {
                                // For an ActivationException the wrapped cause's message is
                                // preferred, falling back to the wrapper's own when it has no
                                // inner exception.
                                statusMessage.Text = ( activationError.InnerException ?? activationError ).Message ;
                            }
                            else
                            {
                                statusMessage.Text = e.Message ;
                            }

                            this._LookupResultPanel.Visible = false ;

                            // Clearing the code makes IsUnlocked false and lets a later call to
                            // RequestActivationCode try again.
                            this.StoredActivationCode = null ;

                            this.RaiseValueChanged( EventArgs.Empty ) ;
                        }
                        else
                        {
                            var payload = task.Result ;

                            this._LookupResultStatus.Text = WelmeBex.Resources.General.Strings.ActivationCodeRetrievalSucceededCaption ;

                            var sb = new System.Text.StringBuilder() ;

                            sb.AppendLine( PayloadLoader.feh() ) ;
                            sb.AppendLine() ;

                            // payload.Value is an optional extra message, added with a blank line
                            // after it only when non-empty.
                            if( !string.IsNullOrEmpty( payload.Value ) )
                            {
                                sb.AppendLine( payload.Value ) ;
                                sb.AppendLine() ;
                            }

                            statusMessage.Text = sb.ToString() ;

                            this._LookupResultActivationCode.Text = payload.Name ;

                            this._LookupResultPanel.Visible = true ;
                            
                            // payload.Name carries the activation code itself, which is shown in
                            // the field and stored for IsUnlocked.
                            this.StoredActivationCode = payload.Name ;
                            
                            this.isAccountValidated = true ;

                            this.RaiseValueChanged( EventArgs.Empty ) ;
                        }
                    }
                    catch( Exception exc )
                    {
                        // An exception while the result is applied only changes the status texts;
                        // flags and code already set before it stay as they are.
                        this._LookupResultStatus.Text = WelmeBex.Resources.General.Strings.UnexpectedErrorOccurredText ;

                        if( null != statusMessage )
                        {
                            statusMessage.Text = exc.Message ;
                        }
                    }
                    finally
                    {
                        // Runs after success, failure and error alike, so the panel does not stay
                        // busy once the continuation has run.
                        this.isWorking = false ;

                        this.RaiseStatusChanged( EventArgs.Empty ) ;
                    }
                } ) ) ;
            } ) ;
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
            this._MainLayout = new System.Windows.Forms.TableLayoutPanel() ;
            this._LookupResultPanel = new System.Windows.Forms.TableLayoutPanel() ;
            this._LookupResultActivationCodeLabel = new System.Windows.Forms.Label() ;
            this._LookupResultActivationCode = new System.Windows.Forms.TextBox() ;
            this._MessagePanel = new System.Windows.Forms.Panel() ;
            this._LookupResultStatus = new System.Windows.Forms.Label() ;
            this._MainLayout.SuspendLayout() ;
            this._LookupResultPanel.SuspendLayout() ;
            this.SuspendLayout() ;
            // 
            // _MainLayout
            // 
            this._MainLayout.ColumnCount = 1 ;
            this._MainLayout.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) ) ;
            this._MainLayout.Controls.Add( this._LookupResultPanel, 0, 2 ) ;
            this._MainLayout.Controls.Add( this._MessagePanel, 0, 1 ) ;
            this._MainLayout.Controls.Add( this._LookupResultStatus, 0, 0 ) ;
            this._MainLayout.Dock = System.Windows.Forms.DockStyle.Fill ;
            this._MainLayout.Location = new System.Drawing.Point( 0, 0 ) ;
            this._MainLayout.Name = PayloadLoader.dcp() ;
            this._MainLayout.Padding = new System.Windows.Forms.Padding( 18 ) ;
            this._MainLayout.RowCount = 4 ;
            this._MainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 45F ) ) ;
            this._MainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) ) ;
            this._MainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 60F ) ) ;
            this._MainLayout.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 50F ) ) ;
            this._MainLayout.Size = new System.Drawing.Size( 675, 362 ) ;
            this._MainLayout.TabIndex = 5 ;
            // 
            // _LookupResultPanel
            // 
            this._LookupResultPanel.ColumnCount = 2 ;
            this._LookupResultPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() ) ;
            this._LookupResultPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) ) ;
            this._LookupResultPanel.Controls.Add( this._LookupResultActivationCodeLabel, 0, 0 ) ;
            this._LookupResultPanel.Controls.Add( this._LookupResultActivationCode, 1, 0 ) ;
            this._LookupResultPanel.Dock = System.Windows.Forms.DockStyle.Top ;
            this._LookupResultPanel.Location = new System.Drawing.Point( 21, 237 ) ;
            this._LookupResultPanel.Name = PayloadLoader.fki() ;
            this._LookupResultPanel.RowCount = 1 ;
            this._LookupResultPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) ) ;
            this._LookupResultPanel.Size = new System.Drawing.Size( 633, 27 ) ;
            this._LookupResultPanel.TabIndex = 3 ;
            // 
            // _LookupResultActivationCodeLabel
            // 
            this._LookupResultActivationCodeLabel.AutoSize = true ;
            this._LookupResultActivationCodeLabel.Dock = System.Windows.Forms.DockStyle.Fill ;
            this._LookupResultActivationCodeLabel.Font = new System.Drawing.Font( PayloadLoader.ddb(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) ) ;
            this._LookupResultActivationCodeLabel.Location = new System.Drawing.Point( 3, 0 ) ;
            this._LookupResultActivationCodeLabel.Name = PayloadLoader.fjw() ;
            this._LookupResultActivationCodeLabel.Size = new System.Drawing.Size( 97, 27 ) ;
            this._LookupResultActivationCodeLabel.TabIndex = 2 ;
            this._LookupResultActivationCodeLabel.Text = PayloadLoader.fiu() ;
            this._LookupResultActivationCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight ;
            // 
            // _LookupResultActivationCode
            // 
            this._LookupResultActivationCode.Dock = System.Windows.Forms.DockStyle.Left ;
            this._LookupResultActivationCode.Font = new System.Drawing.Font( PayloadLoader.ddb(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) ) ;
            this._LookupResultActivationCode.Location = new System.Drawing.Point( 106, 3 ) ;
            this._LookupResultActivationCode.Name = PayloadLoader.fka() ;
            this._LookupResultActivationCode.ReadOnly = true ;
            this._LookupResultActivationCode.Size = new System.Drawing.Size( 254, 20 ) ;
            this._LookupResultActivationCode.TabIndex = 3 ;
            // 
            // _MessagePanel
            // 
            this._MessagePanel.AutoSize = true ;
            this._MessagePanel.Dock = System.Windows.Forms.DockStyle.Fill ;
            this._MessagePanel.Location = new System.Drawing.Point( 21, 66 ) ;
            this._MessagePanel.MinimumSize = new System.Drawing.Size( 600, 150 ) ;
            this._MessagePanel.Name = PayloadLoader.fjl() ;
            this._MessagePanel.Padding = new System.Windows.Forms.Padding( 3 ) ;
            this._MessagePanel.Size = new System.Drawing.Size( 633, 165 ) ;
            this._MessagePanel.TabIndex = 1 ;
            // 
            // _LookupResultStatus
            // 
            this._LookupResultStatus.AutoSize = true ;
            this._LookupResultStatus.Dock = System.Windows.Forms.DockStyle.Fill ;
            this._LookupResultStatus.Font = new System.Drawing.Font( PayloadLoader.ddb(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) ) ;
            this._LookupResultStatus.Location = new System.Drawing.Point( 21, 18 ) ;
            this._LookupResultStatus.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 3 ) ;
            this._LookupResultStatus.Name = PayloadLoader.fjj() ;
            this._LookupResultStatus.Size = new System.Drawing.Size( 633, 42 ) ;
            this._LookupResultStatus.TabIndex = 0 ;
            this._LookupResultStatus.Text = PayloadLoader.flv() ;
            // 
            // ActivationCodePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F ) ;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
            this.Controls.Add( this._MainLayout ) ;
            this.Name = PayloadLoader.flw() ;
            this.Size = new System.Drawing.Size( 675, 362 ) ;
            this._MainLayout.ResumeLayout( false ) ;
            this._MainLayout.PerformLayout() ;
            this._LookupResultPanel.ResumeLayout( false ) ;
            this._LookupResultPanel.PerformLayout() ;
            this.ResumeLayout( false ) ;
        }
    }
}
