/*
 * Shows the current license and its per-product entitlements in a grouped list view, and lets the
 * user copy the activation code, refresh the license from the server, open the setup wizard or the
 * about box, and download product content. RefreshLicenseInfo rebuilds the list from the license
 * manager on load, after a license fetch and after a download run. Downloads run on a background
 * thread one product at a time, while a modal progress dialog on the UI thread pumps marshalled
 * updates and can cancel the current download. The main form's refresher is paused for the whole
 * download run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Api;
using Dashboard;
using Dispatch;
using Forms2;
using Licensing;
using ScanTool.Connection;
using App.Localization;

namespace App.Activation
{
   using Strings = WelmeBex.Resources.General.Strings;

   /// <summary>
   /// Modal dialog that also serves as the resource-string target for IApplyResources; open it
   /// through ShowLicenseInfo, which owns and disposes the instance.
   /// </summary>
   public class LicenseInfoForm : Form, IApplyResources
   {
      /// <summary>
      /// Display strings shared by every instance, filled once by the static constructor from
      /// PayloadLoader calls; unlike ApplyResourceStrings, they are not re-read after startup.
      /// </summary>
      private static readonly string LicenseGroupText;
      private static readonly string ProductsGroupText;
      private static readonly string InstalledText;
      private static readonly string FieldColumnText;
      private static readonly string ValueColumnText;
      private static readonly string DownloadTitleText;
      private static readonly string DownloadingText;
      private static readonly string DownloadErrorText;
      private static readonly string ActivationCodeItemText;
      private static readonly string CopiedCaption;
      private static readonly string CopiedText;
      private static readonly string NoUpdatesCaption;
      private static readonly string NoUpdatesText;

      private System.ComponentModel.IContainer components;
      private TableLayoutPanel layoutPanel;
      private ListView infoListView;
      private Panel buttonPanel;
      private Button okButton;
      private ToolStripContainer toolStripContainer;
      private ToolStrip toolStrip;
      private ToolStripButton setupButton;
      private ToolStripSeparator setupSeparator;
      private ToolStripButton refreshButton;
      private ToolStripSeparator refreshSeparator;
      private ToolStripButton copyButton;
      private ToolStripSeparator downloadSeparator;
      private ToolStripButton downloadButton;
      private ToolStripButton aboutButton;
      private ToolStripSeparator aboutSeparator;

      static LicenseInfoForm( )
      {
         LicenseGroupText = ( string )PayloadLoader.fio( );
         ProductsGroupText = ( string )PayloadLoader.fip( );
         InstalledText = ( string )PayloadLoader.fiq( );
         FieldColumnText = ( string )PayloadLoader.dcx( );
         ValueColumnText = ( string )PayloadLoader.dgf( );
         DownloadTitleText = ( string )PayloadLoader.fir( );
         DownloadingText = ( string )PayloadLoader.fis( );
         DownloadErrorText = ( string )PayloadLoader.fit( );
         ActivationCodeItemText = ( string )PayloadLoader.fiu( );
         CopiedCaption = ( string )PayloadLoader.fiv( );
         CopiedText = ( string )PayloadLoader.fiw( );
         NoUpdatesCaption = ( string )PayloadLoader.fix( );
         NoUpdatesText = ( string )PayloadLoader.fiy( );
      }

      /// <summary>
      /// InitializeComponent must run first, since infoListView is null until it has run.
      /// ApplyResourceStrings comes after it so the localized caption and OK text replace the
      /// values set there.
      /// </summary>
      public LicenseInfoForm( )
      {
         this.InitializeComponent( );

         this.infoListView.KeyUp += this.OnListKeyUp;

         this.ApplyResourceStrings( );
      }

      public void ApplyResourceStrings( )
      {
         this.Text = Strings.LicenseManagerCaption;

         this.okButton.Text = Strings.OKText;
      }

      /// <summary>
      /// Clears and repopulates the list from the current license. Clear drops items and columns,
      /// so both columns are added again on each call. With no license the list stays empty and the
      /// download button is hidden.
      /// </summary>
      private void RefreshLicenseInfo( )
      {
         this.infoListView.Clear( );

         if( ( ( LicenseManagerBase )ApiClient.IsTrial ).CurrentLicense == null )
         {
            this.downloadButton.Visible = false;
         }
         else
         {
            var license = ( ( LicenseManagerBase )ApiClient.IsTrial ).CurrentLicense;

            // Download is offered only when at least one restriction is activated, and its
            // separator follows the button's visibility.
            this.downloadButton.Visible = license.Restrictions.Any( ( k ) => k.IsActivated );
            this.downloadSeparator.Visible = this.downloadButton.Visible;

            this.infoListView.Columns.Add( FieldColumnText, 200 );
            this.infoListView.Columns.Add( ValueColumnText, 300 );

            var licenseGroup = new ListViewGroup( LicenseGroupText );
            this.infoListView.Groups.Add( licenseGroup );

            var item = new ListViewItem( new [] { Strings.LicenseTypeCaption, license.LicenseType.ToString( ) } );
            this.infoListView.Items.Add( item );
            licenseGroup.Items.Add( item );

            // Expiry rows appear only for trial licenses; the expiration is converted to local
            // time before display and before counting days.
            if( license.LicenseType == LicenseType2.Trial )
            {
               var expires = license.Expiration.ToLocalTime( );
               item = new ListViewItem( new [] { Strings.ExpiresOnCaption, expires.ToShortDateString( ) } );
               this.infoListView.Items.Add( item );
               licenseGroup.Items.Add( item );

               // TimeSpan.Days truncates toward zero, so an expiry 2.7 days away shows 2. A past
               // expiry gives a negative count, which is clamped to 0 below.
               int daysRemaining = ( expires - DateTime.Now ).Days;
               if( daysRemaining < 0 )
               {
                  daysRemaining = 0;
               }
               item = new ListViewItem( new [] { Strings.DaysRemainingCaption, daysRemaining.ToString( ) } );
               this.infoListView.Items.Add( item );
               licenseGroup.Items.Add( item );
            }

            item = new ListViewItem( new [] { Strings.ActivationCodeText, ProductKeyFormat.FormatWithDashes( license.ProductId, 6 ) } );
            this.infoListView.Items.Add( item );
            licenseGroup.Items.Add( item );
            item = new ListViewItem( new [] { Strings.NameText, license.License.Name } );
            this.infoListView.Items.Add( item );
            licenseGroup.Items.Add( item );
            item = new ListViewItem( new [] { Strings.CompanyText, license.License.Company } );
            this.infoListView.Items.Add( item );
            licenseGroup.Items.Add( item );
            item = new ListViewItem( new [] { Strings.EmailText, license.License.Email } );
            this.infoListView.Items.Add( item );
            licenseGroup.Items.Add( item );

            if( license.Restrictions.Any( ) )
            {
               var productsGroup = new ListViewGroup( ProductsGroupText );
               this.infoListView.Groups.Add( productsGroup );

               foreach( var product in license.Restrictions )
               {
                  // An empty item is inserted before every product except the first, as a blank
                  // spacer row between product blocks within the group.
                  if( productsGroup.Items.Count > 0 )
                  {
                     item = new ListViewItem( );
                     this.infoListView.Items.Add( item );
                     productsGroup.Items.Add( item );
                  }

                  item = new ListViewItem( new [] { Strings.NameText, product.MachineId } );
                  this.infoListView.Items.Add( item );
                  productsGroup.Items.Add( item );
                  // Shows Yes only when the product is both licensed and valid; either flag being
                  // false shows No.
                  string available = product.IsLicensed && product.IsValid ? Strings.YesText : Strings.NoText;
                  item = new ListViewItem( new [] { Strings.AvailableText, available } );
                  this.infoListView.Items.Add( item );
                  productsGroup.Items.Add( item );

                  if( product.IsTrial )
                  {
                     var expires = product.ExpiryDate;
                     item = new ListViewItem( new [] { Strings.ExpiresOnCaption, expires.ToLocalTime( ).ToShortDateString( ) } );
                     this.infoListView.Items.Add( item );
                     productsGroup.Items.Add( item );
                  }

                  // The installed row appears only for activated products, the same set the
                  // download button works on.
                  if( product.IsActivated )
                  {
                     var installed = UpdateManager.IsInstalled( product ) ? Strings.YesText : Strings.NoText;
                     item = new ListViewItem( new [] { InstalledText, installed } );
                     this.infoListView.Items.Add( item );
                     productsGroup.Items.Add( item );
                  }
               }
            }
         }
      }

      /// <summary>
      /// The form is shown modally and disposed by the using block once the dialog closes.
      /// </summary>
      internal static void ShowLicenseInfo( IWin32Window owner )
      {
         using( var form = new LicenseInfoForm( ) )
         {
            form.ShowDialog( owner );
         }
      }

      /// <summary>
      /// Downloads each given product that has an update available and passes each downloaded file
      /// with its product to UpdateManager.Uninstall. The array must be non-empty, because
      /// products[0] is read for the first message; OnDownloadClick only calls it with at least one
      /// product. This method blocks in ShowDialog until the host closes.
      /// </summary>
      private void DownloadProducts( LicenseRecord2 [] products )
      {
         var progress = new ProgressDialog( ) { TitleText = DownloadTitleText };
         progress.Minimum = 0;
         // Each product gets a band of 100 progress units. For example, 3 products give a maximum
         // of 300.
         progress.Maximum = products.Length * 100;
         progress.Message = DownloadingText + ( string )PayloadLoader.ejb( ) + products [ 0 ].MachineId;

         var host = new DialogHost( OverlayMode.Topmost );

         try
         {
            host.SetContent( progress );
            // The refresher stays paused for the whole run and is resumed in the finally block,
            // even when the dialog or refresh throws.
            MainForm.Host.Refresher.Pause( );

            try
            {
               // Both locals are shared between the UI thread and the background delegate:
               // cancelled stops the loop before the next product starts, and cancelDownload holds
               // the cancel action of the download in progress.
               bool cancelled = false;
               Action cancelDownload = null;

               // Closing the host ends its ShowDialog below. Errors while closing are reported
               // rather than thrown into the dispatcher.
               MethodInvoker closeHost = delegate ()
               {
                  try
                  {
                     ( ( Form )host ).Close( );
                  }
                  catch( Exception exp )
                  {
                     ErrorReporter.ShowError( exp, null );
                  }
               };

               UiDispatcher.RunInBackground( delegate ()
               {
                  try
                  {
                     for( int k = 0; k < products.Length; ++k )
                     {
                        // Cancellation is only checked between products; the current download is
                        // stopped through cancelDownload instead.
                        if( cancelled )
                        {
                           break;
                        }

                        var product = products [ k ];
                        // The first product's message was already set before the dialog opened, so
                        // updates start with the second product. Exceptions from a closed dialog
                        // are swallowed.
                        if( k > 0 )
                        {
                           string message = DownloadingText + ( string )PayloadLoader.ejb( ) + product.MachineId;
                           UiDispatcher.InvokeOnUi( this, delegate ()
                           {
                              try
                              {
                                 progress.Message = message;
                              }
                              catch
                              {
                              }
                           } );
                        }

                        if( UpdateManager.IsUpdateAvailable( product ) )
                        {
                           var done = new ManualResetEvent( false );
                           try
                           {
                              // Keeps the returned cancel action so the UI thread can abort this
                              // particular download.
                              cancelDownload = UpdateManager.DownloadAsync( product, percent =>
                              {
                                 // Maps this product's percent into its band. For example, k = 1
                                 // at 40 percent gives 140 of 300.
                                 this.SetProgress( progress, k * 100 + percent );
                              }, ( downloaded, path, error ) =>
                              {
                                 // On success with the file present, the file is passed on. On
                                 // error, the error is reported. If there is no error and no file,
                                 // nothing happens.
                                 if( error == null && File.Exists( path ) )
                                 {
                                    UpdateManager.Uninstall( downloaded, path );
                                 }
                                 else if( error != null )
                                 {
                                    ErrorReporter.ShowError( error, null );
                                 }
                                 // Releases the WaitOne below. The loop then moves on to the next
                                 // product.
                                 done.Set( );

                                 if( k == products.Length - 1 )
                                 {
                                    UiDispatcher.InvokeOnUi( this, closeHost );
                                 }
                              } );
                              // Blocks the background thread until the completion callback fires,
                              // so downloads never overlap.
                              done.WaitOne( );
                           }
                           finally
                           {
                              if( done != null )
                                 ( ( IDisposable )done ).Dispose( );
                           }
                        }
                     }

                     // Closes the host after the loop, which also covers runs where no product had
                     // an update or the user cancelled early.
                     UiDispatcher.InvokeOnUi( this, closeHost );
                  }
                  catch( Exception exp )
                  {
                     // Any failure on the background thread is reported with the download error
                     // text instead of escaping the thread.
                     ErrorReporter.ShowError( exp, DownloadErrorText );
                  }
               } );

               // ShowDialog keeps pumping messages, so marshalled progress and close calls run
               // while this line waits. Cancel sets the flag and aborts the current download.
               if( ( ( Form )host ).ShowDialog( this ) == DialogResult.Cancel )
               {
                  cancelled = true;
                  var cancel = cancelDownload;
                  if( cancel != null )
                  {
                     cancel( );
                  }
               }

               // Rebuilds the list after the dialog closes so the installed rows reflect the
               // downloads.
               this.RefreshLicenseInfo( );
            }
            finally
            {
               MainForm.Host.Refresher.Resume( );
            }
         }
         finally
         {
            if( host != null )
               ( ( IDisposable )host ).Dispose( );
         }
      }

      /// <summary>
      /// Copies the second column of the first item whose first column equals
      /// ActivationCodeItemText. If no item matches, the clipboard is left unchanged.
      /// </summary>
      private void CopyActivationCode( )
      {
         foreach( var item in this.infoListView.Items.Cast<ListViewItem>( ) )
         {
            if( item.Text == ActivationCodeItemText )
            {
               Clipboard.SetText( item.SubItems[1].Text );
               return;
            }
         }
      }

      /// <summary>
      /// Progress callbacks may arrive on any thread, so the value is set on the UI thread and
      /// clamped to Maximum. Exceptions are swallowed so a progress update never breaks a download.
      /// </summary>
      private void SetProgress( ProgressDialog dialog, int value )
      {
         UiDispatcher.InvokeOnUi( this, delegate ()
            {
               try
               {
                  if( value < dialog.Maximum )
                  {
                     dialog.Value = value;
                  }
                  else
                  {
                     dialog.Value = dialog.Maximum;
                  }
               }
               catch
               {
               }
            } );
      }

      protected override void OnLoad( EventArgs e )
      {
         base.OnLoad( e );

         // The list is filled on load rather than in the constructor, so it reflects the license
         // at the moment the dialog appears.
         this.RefreshLicenseInfo( );
      }

      private void OnSetupClick( object obj, EventArgs e )
      {
         try
         {
            // Setting DialogResult closes this modal form once the handler returns. The wizard is
            // then shown with whichever form is active as its owner.
            this.DialogResult = DialogResult.OK;

            SetupWizardForm.ShowWizard( Form.ActiveForm );
         }
         catch
         {
         }
      }

      /// <summary>
      /// Does nothing without a license. Otherwise it disables the four action buttons until
      /// OnLicenseFetched re-enables them, whatever the outcome.
      /// </summary>
      private void OnRefreshLicenseClick( object obj, EventArgs e )
      {
         var license = ( ( LicenseManagerBase )ApiClient.IsTrial ).CurrentLicense;
         if( license != null )
         {
            this.refreshButton.Enabled = false;
            this.setupButton.Enabled = false;
            this.copyButton.Enabled = false;
            this.downloadButton.Enabled = false;
            ApiClient.IsTrial.FetchLicenseAsync( license.ProductId, license.License ).ContinueWith( this.OnLicenseFetched );
         }
      }

      private void OnCopyClick( object obj, EventArgs e )
      {
         try
         {
            this.CopyActivationCode( );
            MessageBox.Show( this, CopiedText, CopiedCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
         }
         catch
         {
         }
      }

      private void OnDownloadClick( object obj, EventArgs e )
      {
         try
         {
            // Downloads are refused while the session is connected; the user must disconnect
            // first.
            if( MainForm.Host.Obd.GetSession( ).IsConnected( ) )
            {
               MessageBox.Show( this, Strings.MustDisconnectBeforeDownloadContentForProductText, Strings.DownloadRequiresDisconnectText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
            else
            {
               // Only activated products are candidates. The update-availability check then runs
               // on a background thread before any dialog opens.
               var products = ( ( LicenseManagerBase )ApiClient.IsTrial ).CurrentLicense.Restrictions.Where( j => j.IsActivated ).ToArray( );
               if( products.Length > 0 )
               {
                  this.downloadButton.Enabled = false;

                  UiDispatcher.RunInBackground( delegate ()
                     {
                        try
                        {
                           products = products.Where( UpdateManager.IsUpdateAvailable ).ToArray( );
                           UiDispatcher.InvokeOnUi( this, delegate ()
                              {
                                 try
                                 {
                                    if( products.Length > 0 )
                                    {
                                       this.DownloadProducts( products );
                                    }
                                    else
                                    {
                                       MessageBox.Show( this, NoUpdatesText, NoUpdatesCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                                    }
                                 }
                                 catch( Exception exp )
                                 {
                                    ErrorReporter.ShowError( exp, null );
                                 }
                                 finally
                                 {
                                    // Because DownloadProducts blocks until its dialog closes, the
                                    // button is re-enabled only after the whole download run.
                                    this.downloadButton.Enabled = true;
                                 }
                              } );
                        }
                        catch( Exception exp )
                        {
                           // If the availability check throws, the button is re-enabled on the UI
                           // thread before the error is reported.
                           UiDispatcher.InvokeOnUi( this, this.EnableDownloadButton );
                           ErrorReporter.ShowError( exp, null );
                        }
                     } );
               }
            }
         }
         catch( Exception exp )
         {
            ErrorReporter.ShowError( exp, null );
         }
      }

      /// <summary>
      /// Ctrl+C in the list copies the activation code, the same as the copy button but without the
      /// confirmation message. Errors are ignored.
      /// </summary>
      private void OnListKeyUp( object sender, KeyEventArgs k )
      {
         try
         {
            if( k.Control && k.KeyCode == Keys.C )
            {
               this.CopyActivationCode( );
            }
         }
         catch
         {
         }
      }

      private void OnAboutClick( object obj, EventArgs e )
      {
         try
         {
            var about = new AboutForm();
            // Shows the about form centered over this dialog inside a DialogHost, which is
            // disposed when it closes.
            using( var host = new DialogHost( OverlayMode.CenterParent ) )
            {
               host.SetContent( about );
               ( ( Form )host ).ShowDialog( this );
            }
         }
         catch( Exception exp )
         {
            ErrorReporter.ShowError( exp, null );
         }
      }

      /// <summary>
      /// Completion handler for the license fetch; the task may finish off the UI thread, so all
      /// work is marshalled. The list is refreshed first, whatever the outcome.
      /// </summary>
      private void OnLicenseFetched(Task<ServerResponse> task)
      {
         UiDispatcher.InvokeOnUi(this, delegate()
         {
            try
            {
               this.RefreshLicenseInfo();
               if (task.IsFaulted == true)
               {
                  ActivationError error;
                  var message = ApiClient.IsTrial.GetErrorMessage(task.Exception, out error);
                  MessageBox.Show(this, message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  // If the fetch left the license manager invalid, this dialog is closed and
                  // hidden and the setup wizard is shown instead.
                  if (((LicenseManagerBase)ApiClient.IsTrial).IsValid == false)
                  {
                     this.Close();
                     this.Hide();
                     SetupWizardForm.ShowWizard(Form.ActiveForm);
                  }
               }
               else
               {
                  var response = task.Result;
                  // A successful response shows its payload text only when it is not null or
                  // empty.
                  if (!string.IsNullOrEmpty(response.Payload))
                  {
                     MessageBox.Show(this, response.Payload, Strings.ActivationSuccessfulText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  }
               }
            }
            catch( Exception exp )
            {
               MessageBox.Show( this, exp.Message, Strings.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand );
            }
            finally
            {
               // Re-enables the buttons that OnRefreshLicenseClick disabled, including after
               // errors.
               this.refreshButton.Enabled = true;
               this.setupButton.Enabled = true;
               this.copyButton.Enabled = true;
               this.downloadButton.Enabled = true;
            }
         });
      }

      private void EnableDownloadButton( )
      {
         this.downloadButton.Enabled = true;
      }

      /// <summary>
      /// Standard dispose pattern: the component container is disposed only on an explicit dispose
      /// and only if it exists.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && this.components != null )
         {
            this.components.Dispose( );
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Builds the layout: a tool strip sits in the container's top panel, and the content panel
      /// holds a one-column table. The list view fills the first row, and a fixed 34-pixel second
      /// row holds the OK button. The OK button is both the accept and the cancel button, so Enter
      /// and Escape both close the dialog with OK. List headers are hidden, and the form has no
      /// control box.
      /// </summary>
      private void InitializeComponent( )
      {
         this.layoutPanel = new TableLayoutPanel( );
         this.infoListView = new ListView( );
         this.buttonPanel = new Panel( );
         this.okButton = new Button( );
         this.toolStripContainer = new ToolStripContainer( );
         this.toolStrip = new ToolStrip( );
         this.setupButton = new ToolStripButton( );
         this.setupSeparator = new ToolStripSeparator( );
         this.aboutButton = new ToolStripButton( );
         this.aboutSeparator = new ToolStripSeparator( );
         this.refreshButton = new ToolStripButton( );
         this.refreshSeparator = new ToolStripSeparator( );
         this.copyButton = new ToolStripButton( );
         this.downloadSeparator = new ToolStripSeparator( );
         this.downloadButton = new ToolStripButton( );
         this.layoutPanel.SuspendLayout( );
         this.buttonPanel.SuspendLayout( );
         this.toolStripContainer.ContentPanel.SuspendLayout( );
         this.toolStripContainer.TopToolStripPanel.SuspendLayout( );
         this.toolStripContainer.SuspendLayout( );
         this.toolStrip.SuspendLayout( );
         this.SuspendLayout( );
         //
         // layoutPanel
         //
         this.layoutPanel.ColumnCount = 1;
         this.layoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
         this.layoutPanel.Controls.Add( this.infoListView, 0, 0 );
         this.layoutPanel.Controls.Add( this.buttonPanel, 0, 1 );
         this.layoutPanel.Dock = DockStyle.Fill;
         this.layoutPanel.Location = new Point( 0, 0 );
         this.layoutPanel.Name = ( string )PayloadLoader.dky( );
         this.layoutPanel.RowCount = 2;
         this.layoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
         this.layoutPanel.RowStyles.Add( new RowStyle( SizeType.Absolute, 34f ) );
         this.layoutPanel.Size = new Size( 632, 367 );
         this.layoutPanel.TabIndex = 0;
         //
         // infoListView
         //
         this.infoListView.Dock = DockStyle.Fill;
         this.infoListView.HeaderStyle = ColumnHeaderStyle.None;
         this.infoListView.Location = new Point( 3, 3 );
         this.infoListView.Name = ( string )PayloadLoader.dgd( );
         this.infoListView.Size = new Size( 626, 327 );
         this.infoListView.TabIndex = 1;
         this.infoListView.UseCompatibleStateImageBehavior = false;
         this.infoListView.View = View.Details;
         //
         // buttonPanel
         //
         this.buttonPanel.Controls.Add( this.okButton );
         this.buttonPanel.Dock = DockStyle.Top;
         this.buttonPanel.Location = new Point( 3, 333 );
         this.buttonPanel.Margin = new Padding( 3, 0, 3, 0 );
         this.buttonPanel.Name = ( string )PayloadLoader.dut( );
         this.buttonPanel.Size = new Size( 626, 34 );
         this.buttonPanel.TabIndex = 2;
         //
         // okButton
         //
         this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
         this.okButton.DialogResult = DialogResult.OK;
         this.okButton.Location = new Point( 542, 4 );
         this.okButton.Margin = new Padding( 3, 0, 3, 0 );
         this.okButton.Name = ( string )PayloadLoader.eou( );
         this.okButton.Size = new Size( 75, 25 );
         this.okButton.TabIndex = 0;
         this.okButton.Text = ( string )PayloadLoader.eov( );
         this.okButton.UseVisualStyleBackColor = true;
         //
         // toolStripContainer
         //
         this.toolStripContainer.ContentPanel.Controls.Add( this.layoutPanel );
         this.toolStripContainer.ContentPanel.Size = new Size( 632, 367 );
         this.toolStripContainer.Dock = DockStyle.Fill;
         this.toolStripContainer.Location = new Point( 0, 0 );
         this.toolStripContainer.Name = ( string )PayloadLoader.dgb( );
         this.toolStripContainer.Size = new Size( 632, 392 );
         this.toolStripContainer.TabIndex = 1;
         this.toolStripContainer.Text = ( string )PayloadLoader.fiz( );
         this.toolStripContainer.TopToolStripPanel.Controls.Add( this.toolStrip );
         //
         // toolStrip
         //
         this.toolStrip.Dock = DockStyle.None;
         this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
         this.toolStrip.Items.AddRange( new ToolStripItem[] { this.setupButton, this.setupSeparator, this.aboutButton, this.aboutSeparator, this.refreshButton, this.refreshSeparator, this.downloadButton, this.downloadSeparator, this.copyButton } );
         this.toolStrip.Location = new Point( 0, 0 );
         this.toolStrip.Name = ( string )PayloadLoader.dgj( );
         this.toolStrip.Size = new Size( 632, 25 );
         this.toolStrip.Stretch = true;
         this.toolStrip.TabIndex = 0;
         //
         // setupButton
         //
         this.setupButton.Image = Images.BitmapImage002;
         this.setupButton.ImageTransparentColor = Color.Magenta;
         this.setupButton.Name = ( string )PayloadLoader.fja( );
         this.setupButton.Size = new Size( 81, 22 );
         this.setupButton.Text = ( string )PayloadLoader.fjb( );
         this.setupButton.Click += this.OnSetupClick;
         //
         // setupSeparator
         //
         this.setupSeparator.Name = ( string )PayloadLoader.dgq( );
         this.setupSeparator.Size = new Size( 6, 25 );
         //
         // aboutButton
         //
         this.aboutButton.Image = Images.BitmapImage132;
         this.aboutButton.ImageTransparentColor = Color.Magenta;
         this.aboutButton.Name = ( string )PayloadLoader.fjc( );
         this.aboutButton.Size = new Size( 122, 22 );
         this.aboutButton.Text = ( string )PayloadLoader.fhw( );
         this.aboutButton.Click += this.OnAboutClick;
         //
         // aboutSeparator
         //
         this.aboutSeparator.Name = ( string )PayloadLoader.emq( );
         this.aboutSeparator.Size = new Size( 6, 25 );
         //
         // refreshButton
         //
         this.refreshButton.Image = Images.BitmapImage138;
         this.refreshButton.ImageTransparentColor = Color.Magenta;
         this.refreshButton.Name = ( string )PayloadLoader.dgr( );
         this.refreshButton.Size = new Size( 66, 22 );
         this.refreshButton.Text = ( string )PayloadLoader.dgs( );
         this.refreshButton.Click += this.OnRefreshLicenseClick;
         //
         // refreshSeparator
         //
         this.refreshSeparator.Name = ( string )PayloadLoader.dgt( );
         this.refreshSeparator.Size = new Size( 6, 25 );
         //
         // copyButton
         //
         this.copyButton.Image = Images.BitmapImage025;
         this.copyButton.ImageTransparentColor = Color.Magenta;
         this.copyButton.Name = ( string )PayloadLoader.fjd( );
         this.copyButton.Size = new Size( 143, 22 );
         this.copyButton.Text = ( string )PayloadLoader.fje( );
         this.copyButton.Click += this.OnCopyClick;
         //
         // downloadSeparator
         //
         this.downloadSeparator.Name = ( string )PayloadLoader.dgx( );
         this.downloadSeparator.Size = new Size( 6, 25 );
         //
         // downloadButton
         //
         this.downloadButton.Image = Images.BitmapImage051;
         this.downloadButton.ImageTransparentColor = Color.Magenta;
         this.downloadButton.Name = ( string )PayloadLoader.fjf( );
         this.downloadButton.Size = new Size( 128, 22 );
         this.downloadButton.Text = ( string )PayloadLoader.fjg( );
         this.downloadButton.Click += this.OnDownloadClick;
         //
         // LicenseInfoForm
         //
         this.AcceptButton = this.okButton;
         this.AutoScaleDimensions = new SizeF( 6f, 13f );
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.okButton;
         this.ClientSize = new Size( 632, 392 );
         this.ControlBox = false;
         this.Controls.Add( this.toolStripContainer );
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = ( string )PayloadLoader.fjh( );
         this.ShowIcon = false;
         this.SizeGripStyle = SizeGripStyle.Hide;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Text = ( string )PayloadLoader.fji( );
         this.layoutPanel.ResumeLayout( false );
         this.buttonPanel.ResumeLayout( false );
         this.toolStripContainer.ContentPanel.ResumeLayout( false );
         this.toolStripContainer.TopToolStripPanel.ResumeLayout( false );
         this.toolStripContainer.TopToolStripPanel.PerformLayout( );
         this.toolStripContainer.ResumeLayout( false );
         this.toolStripContainer.PerformLayout( );
         this.toolStrip.ResumeLayout( false );
         this.toolStrip.PerformLayout( );
         this.ResumeLayout( false );
      }
   }
}
