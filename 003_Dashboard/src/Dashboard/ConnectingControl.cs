/*
 * Shows the progress of a connection to the vehicle interface. The constructor subscribes to the
 * connection's message and status sources and starts a two-image animation. Incoming messages are
 * added to the list, and status changes either update the header text or close the dialog once the
 * connection is made. Handlers may run off the UI thread, so each UI update goes through
 * UiDispatcher.InvokeOnUi. ShowError puts the control into an error state in which its single
 * button closes the dialog instead of cancelling.
 */
using System;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using App;
using Core;
using Dispatch;
using Forms2;
using Messaging;

namespace Dashboard
{
	public class ConnectingControl : UserControl, IHasDisplayOptions, IApplyResources
	{
		private IAppContext appContext = null;
		/// <summary>
		/// Set only by ShowError. It decides whether the button cancels the connection attempt or
		/// closes the dialog.
		/// </summary>
		private bool errorShown = false;
		private ImageCycler statusCycler = null;
		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel statusTableLayoutPanel;
		private Label statusLabel;
		private TableLayoutPanel mainTableLayoutPanel;
		private Panel buttonPanel;
		private Button cancelButton;
		private TableLayoutPanel headerTableLayoutPanel;
		private ListView messagesListView;
		private ColumnHeader messageColumnHeader;
		private PictureBox statusPictureBox;
		public ConnectingControl(IAppContext context)
		{
			// This call is required by the designer.
			InitializeComponent();
			ApplyResourceStrings();
			appContext = context;
			// Both handlers are removed again in Dispose(true), which CloseDialog triggers.
			appContext.Obd.GetMessageSource().AddMessageHandler(Connection_MessageReceived);
			appContext.Obd.GetStatusSource().AddStatusHandler(Connection_StatusChanged);
			// Replaces the waiting text that ApplyResourceStrings just set, so the first stage
			// shown is the interface. A later InterfaceOnly status moves the label on to the ECU
			// text.
			statusLabel.Text = Strings.ConnectingToInterfaceText;
			// Alternates the two images through ShowStatusImage, with an interval of 1000, until
			// ShowError stops it.
			statusCycler = new ImageCycler(new System.Drawing.Image[]{App.Localization.Images.BitmapImage021, App.Localization.Images.BitmapImage022}, ShowStatusImage, 1000);
			statusCycler.Running = true;
		}
		
		public void ApplyResourceStrings()
		{
			statusLabel.Text = Strings.ConnectingToYourVehiclePleaseWaitText;
			cancelButton.Text = Strings.CancelText;
		}
		private void ShowStatusImage(System.Drawing.Image image)
		{
			statusPictureBox.BackgroundImage = image;
		}
		
		public void CloseDialog()
		{
			DialogHost.CloseHostForm(this);
			// base.Dispose() runs Dispose(true). That removes the connection handlers and disposes
			// the image cycler, so the control cannot be reused after closing.
			base.Dispose();
		}
		
		public void ShowError(String message)
		{
			MethodInvoker showErrorState = delegate ()
			{
				try
				{
					if (! String.IsNullOrEmpty(message))
					{
						messagesListView.Items.Add(new ListViewItem(message));
					}
					statusCycler.Running = false;
					statusPictureBox.BackgroundImage = App.Localization.Images.IconImage059.ToBitmap();
					statusLabel.Text = Strings.ErrorConnectingCaption;
					cancelButton.Text = Strings.OKText;
					// A cancel click may have disabled the button. Enabling it again lets the user
					// close the dialog with OK.
					cancelButton.Enabled = true;
					errorShown = true;
				}
				catch (Exception exception)
				{
					ReportError(exception);
				}
			};
			UiDispatcher.InvokeOnUi(this, showErrorState);
		}
		private void ReportError(Exception exception)
		{
			appContext.ErrorBanner.DisplayError(exception);
		}
		public void AddItem(String text)
		{
			// Null or empty text is dropped before anything is dispatched to the UI.
			if (! String.IsNullOrEmpty(text))
			{
				MethodInvoker appendItem = delegate ()
				{
					try
					{
						messagesListView.Items.Add(new ListViewItem(text));
					}
					catch (Exception exception)
					{
						ReportError(exception);
					}
				};
				UiDispatcher.InvokeOnUi(this, appendItem);
			}
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
				Form hostForm;
				hostForm = DialogHost.FindHostForm(this);
				if (hostForm != null)
				{
					// The single-instance flag is set only while the control is hosted in a form,
					// and FormClosed clears it. Exceptions are swallowed so that a failed lookup
					// does not stop loading.
					SingleInstanceGuard.SetSingleInstance(true);
					hostForm.FormClosed += HostForm_FormClosed;
				}
			}
			catch
			{
			}
		}
		private void HostForm_FormClosed(Object sender, FormClosedEventArgs e)
		{
			try
			{
				((Form)sender).FormClosed -= HostForm_FormClosed;
				SingleInstanceGuard.SetSingleInstance(false);
			}
			catch
			{
			}
		}
		private void cancelButton_Click(Object sender, EventArgs e)
		{
			try
			{
				if (errorShown)
				{
					CloseDialog();
				}
				else
				{
					// The button is disabled so the cancel cannot be repeated. It stays disabled
					// unless ShowError enables it again.
					appContext.Obd.GetConnector().Cancel();
					cancelButton.Enabled = false;
				}
			}
			catch (Exception exception)
			{
					ReportError(exception);
			}
		}
		private void Connection_StatusChanged(Object sender, StatusChangedEventArgs e)
		{
			MethodInvoker refresh = delegate ()
			{
				try
				{
					// Statuses other than Connected and InterfaceOnly leave the display unchanged.
					if (e.GetStatus() == ConnectionStatus.Connected)
					{
						CloseDialog();
					}
					else if (e.GetStatus() == ConnectionStatus.InterfaceOnly)
					{
						statusLabel.Text = Strings.ConnectingToECUText;
					}
				}
				catch (Exception exception)
				{
					ReportError(exception);
				}
			};
			UiDispatcher.InvokeOnUi(this, refresh);
		}
		private void Connection_MessageReceived(Object sender, MessageReceivedEventArgs e)
		{
			AddItem(e.GetMessage());
		}
		
		public String TitleText
		{
			get
			{
				return Strings.ConnectingText;
			}
		}
		
		public System.Drawing.Icon Icon
		{
			get
			{
				return null;
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				appContext.Obd.GetMessageSource().RemoveMessageHandler(Connection_MessageReceived);
				appContext.Obd.GetStatusSource().RemoveStatusHandler(Connection_StatusChanged);
			}
			base.Dispose(disposing);
			// The cycler is disposed after the base disposal, whether or not disposing is true.
			statusCycler.Dispose();
		}
		
		private void InitializeComponent()
		{
			statusTableLayoutPanel = new TableLayoutPanel();
			headerTableLayoutPanel = new TableLayoutPanel();
			statusLabel = new Label();
			statusPictureBox = new PictureBox();
			messagesListView = new ListView();
			messageColumnHeader = new ColumnHeader();
			mainTableLayoutPanel = new TableLayoutPanel();
			buttonPanel = new Panel();
			cancelButton = new Button();
			statusTableLayoutPanel.SuspendLayout();
			headerTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)statusPictureBox).BeginInit();
			mainTableLayoutPanel.SuspendLayout();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			statusTableLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			statusTableLayoutPanel.ColumnCount = 1;
			statusTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			statusTableLayoutPanel.Controls.Add(headerTableLayoutPanel, 0, 0);
			statusTableLayoutPanel.Controls.Add(messagesListView, 0, 1);
			statusTableLayoutPanel.Dock = DockStyle.Fill;
			statusTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			statusTableLayoutPanel.Margin = new Padding(0);
			statusTableLayoutPanel.Name = PayloadLoader.dgc();
			statusTableLayoutPanel.RowCount = 2;
			statusTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 55f));
			statusTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			statusTableLayoutPanel.Size = new System.Drawing.Size(597, 329);
			statusTableLayoutPanel.TabIndex = 0;
			headerTableLayoutPanel.ColumnCount = 2;
			headerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
			headerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			headerTableLayoutPanel.Controls.Add(statusLabel, 1, 0);
			headerTableLayoutPanel.Controls.Add(statusPictureBox, 0, 0);
			headerTableLayoutPanel.Dock = DockStyle.Fill;
			headerTableLayoutPanel.Location = new System.Drawing.Point(1, 1);
			headerTableLayoutPanel.Margin = new Padding(0);
			headerTableLayoutPanel.Name = PayloadLoader.dcp();
			headerTableLayoutPanel.RowCount = 1;
			headerTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			headerTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 55f));
			headerTableLayoutPanel.Size = new System.Drawing.Size(595, 55);
			headerTableLayoutPanel.TabIndex = 1;
			statusLabel.AutoSize = true;
			statusLabel.BackColor = System.Drawing.Color.White;
			statusLabel.Dock = DockStyle.Fill;
			statusLabel.Font = new System.Drawing.Font(PayloadLoader.ddb(), 8.25f, System.Drawing.FontStyle.Bold);
			statusLabel.Location = new System.Drawing.Point(60, 0);
			statusLabel.Margin = new Padding(0);
			statusLabel.Name = PayloadLoader.dva();
			statusLabel.Size = new System.Drawing.Size(535, 55);
			statusLabel.TabIndex = 0;
			statusLabel.Text = PayloadLoader.dvb();
			statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			statusPictureBox.BackColor = System.Drawing.Color.White;
			statusPictureBox.BackgroundImageLayout = ImageLayout.Center;
			statusPictureBox.Dock = DockStyle.Fill;
			statusPictureBox.Location = new System.Drawing.Point(0, 0);
			statusPictureBox.Margin = new Padding(0);
			statusPictureBox.Name = PayloadLoader.dvc();
			statusPictureBox.Size = new System.Drawing.Size(60, 55);
			statusPictureBox.TabIndex = 0;
			statusPictureBox.TabStop = false;
			messagesListView.BackColor = System.Drawing.Color.WhiteSmoke;
			messagesListView.Columns.AddRange(new ColumnHeader[]{messageColumnHeader});
			messagesListView.Dock = DockStyle.Fill;
			messagesListView.HeaderStyle = ColumnHeaderStyle.None;
			messagesListView.Location = new System.Drawing.Point(5, 61);
			messagesListView.Margin = new Padding(4, 4, 4, 4);
			messagesListView.MultiSelect = false;
			messagesListView.Name = PayloadLoader.dgd();
			messagesListView.Size = new System.Drawing.Size(587, 263);
			messagesListView.TabIndex = 2;
			messagesListView.UseCompatibleStateImageBehavior = false;
			messagesListView.View = View.Details;
			messageColumnHeader.Width = 400;
			mainTableLayoutPanel.ColumnCount = 1;
			mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			mainTableLayoutPanel.Controls.Add(statusTableLayoutPanel, 0, 0);
			mainTableLayoutPanel.Controls.Add(buttonPanel, 0, 1);
			mainTableLayoutPanel.Dock = DockStyle.Fill;
			mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			mainTableLayoutPanel.Margin = new Padding(0);
			mainTableLayoutPanel.Name = PayloadLoader.dky();
			mainTableLayoutPanel.RowCount = 2;
			mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 49f));
			mainTableLayoutPanel.Size = new System.Drawing.Size(597, 378);
			mainTableLayoutPanel.TabIndex = 1;
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Dock = DockStyle.Fill;
			buttonPanel.Location = new System.Drawing.Point(0, 329);
			buttonPanel.Margin = new Padding(0);
			buttonPanel.Name = PayloadLoader.dut();
			buttonPanel.Size = new System.Drawing.Size(597, 49);
			buttonPanel.TabIndex = 1;
			cancelButton.Location = new System.Drawing.Point(475, 5);
			cancelButton.Margin = new Padding(4, 4, 4, 4);
			cancelButton.Name = PayloadLoader.duw();
			cancelButton.Size = new System.Drawing.Size(116, 41);
			cancelButton.TabIndex = 0;
			cancelButton.Text = PayloadLoader.dux();
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += cancelButton_Click;
			AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(mainTableLayoutPanel);
			Margin = new Padding(0);
			Name = PayloadLoader.dvd();
			Size = new System.Drawing.Size(597, 378);
			statusTableLayoutPanel.ResumeLayout(false);
			headerTableLayoutPanel.ResumeLayout(false);
			headerTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)statusPictureBox).EndInit();
			mainTableLayoutPanel.ResumeLayout(false);
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
