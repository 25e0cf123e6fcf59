/*
 * Runs a license activation and shows its outcome in the panel. Activate sets busy, raises
 * StatusChanged and starts FetchLicenseAsync, continuing with OnActivationCompleted. That method
 * moves onto the UI thread through UiDispatcher.InvokeOnUi and replaces the result area with a
 * read-only text box. It then fills the header and that box with either an error message or a
 * success summary. Its finally block clears busy and raises StatusChanged again on every outcome,
 * so listeners see IsBusy go true and then false. licensed is set only on the success path.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Api;
using Dashboard;
using Dispatch;
using Licensing;
using WelmeBex.Resources.General;
using ScanTool.Connection;

namespace App.Activation
{
	using Strings = WelmeBex.Resources.General.Strings;

	internal class ActivationPanel : ActivationPanelBase
	{
		#region Fields

		/// <summary>
		/// True from Activate until the finally block of the completion callback.
		/// </summary>
		private bool busy;

		/// <summary>
		/// Set once a response has been formatted, before the hardware check; this class never sets
		/// it back to false.
		/// </summary>
		private bool licensed;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Panel resultPanel;
		private System.Windows.Forms.TableLayoutPanel layoutPanel;

		#endregion Fields

		#region Constructors

		public ActivationPanel()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Properties

		internal override Boolean IsBusy
		{
			get
			{
				return busy;
			}
		}

		internal override Boolean IsLicensed
		{
			get
			{
				return licensed;
			}
		}

		#endregion Properties

		#region Methods

		internal void Activate(String key, Customer customer)
		{
			busy = true;
			RaiseStatusChanged(EventArgs.Empty);

			// ContinueWith also runs after a fault, so the continuation must test IsFaulted; it
			// may run off the UI thread, hence the dispatch in OnActivationCompleted.
			ApiClient.IsTrial.FetchLicenseAsync(key, customer)
				.ContinueWith(OnActivationCompleted);
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			headerLabel = new System.Windows.Forms.Label();
			resultPanel = new System.Windows.Forms.Panel();
			layoutPanel = new System.Windows.Forms.TableLayoutPanel();
			layoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// headerLabel
			// 
			headerLabel.AutoSize = true;
			headerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			headerLabel.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			headerLabel.Location = new System.Drawing.Point(21, 18);
			headerLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			headerLabel.Name = PayloadLoader.ReadHeaderLabelName();
			headerLabel.Size = new System.Drawing.Size(610, 42);
			headerLabel.TabIndex = 0;
			headerLabel.Text = PayloadLoader.ReadActivatingText();
			// 
			// resultPanel
			// 
			resultPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			resultPanel.Location = new System.Drawing.Point(21, 66);
			resultPanel.Name = PayloadLoader.ReadResultPanelName();
			resultPanel.Padding = new System.Windows.Forms.Padding(3);
			resultPanel.Size = new System.Drawing.Size(610, 268);
			resultPanel.TabIndex = 1;
			// 
			// layoutPanel
			// 
			layoutPanel.ColumnCount = 1;
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			layoutPanel.Controls.Add(headerLabel, 0, 0);
			layoutPanel.Controls.Add(resultPanel, 0, 1);
			layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutPanel.Location = new System.Drawing.Point(0, 0);
			layoutPanel.Name = PayloadLoader.ReadLayoutPanelName();
			layoutPanel.Padding = new System.Windows.Forms.Padding(18);
			layoutPanel.RowCount = 2;
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			layoutPanel.Size = new System.Drawing.Size(652, 355);
			layoutPanel.TabIndex = 2;
			// 
			// ActivationPanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(layoutPanel);
			Name = PayloadLoader.ReadActivationPanelName();
			Size = new System.Drawing.Size(652, 355);
			layoutPanel.ResumeLayout(false);
			layoutPanel.PerformLayout();
			ResumeLayout(false);
		}

		private void OnActivationCompleted(Task<ServerResponse> task)
		{
			UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
			{
				TextBox resultBox = null;
				try
				{
					// Create the text box to put in the panel with the results.
					resultBox = new TextBox
					{
						Multiline = true,
						BackColor = SystemColors.Control,
						BorderStyle = BorderStyle.None,
						Dock = DockStyle.Fill,
						TextAlign = HorizontalAlignment.Left,
						ReadOnly = true,
						TabStop = false,
					};
					resultBox.Font = new System.Drawing.Font(resultBox.Font.FontFamily, 9F);
					// Removing earlier results means a repeated activation shows only one result
					// box.
					resultPanel.Controls.Clear();
					resultPanel.Controls.Add(resultBox);

					if (task.IsFaulted)
					{
						headerLabel.Text = Strings.LicenseActivationFailedMessage;
						ActivationError error;
						// GetErrorMessage turns task.Exception, an AggregateException, into the
						// text shown.
						resultBox.Text = ApiClient.IsTrial.GetErrorMessage(task.Exception, out error);
					}
					else
					{
						// If the task was cancelled, reading Result throws, and the catch below
						// reports it as a failed activation.
						ServerResponse response = task.Result;
						headerLabel.Text = Strings.ActivationSuccessfulText;
						System.Text.StringBuilder message = new System.Text.StringBuilder();
						message.AppendFormat(Strings.ActivationThankYouFormatString, MainForm.AppTitle);
						message.AppendLine();
						// Standard licenses show the code and days from the response; any other
						// type shows days left until the local expiration.
						if (((LicenseManagerBase)ApiClient.IsTrial).CurrentLicense.LicenseType == LicenseType2.Standard)
						{
							message.AppendLine();
							message.AppendFormat(PayloadLoader.ReadCodeFormat(), response.Code);
							message.AppendLine();
							message.AppendFormat(PayloadLoader.ReadDaysFormat(), response.Days);
						}
						else
						{
							message.AppendLine();
							// TimeSpan.Days truncates: an expiration 3.5 days ahead gives 3, and
							// one 2 days past gives -2, which is clamped to 0.
							Int32 daysLeft = (((LicenseManagerBase)ApiClient.IsTrial).CurrentLicense.Expiration.ToLocalTime()
							              - DateTime.Now).Days;
							if (daysLeft < 0)
							{
								daysLeft = 0;
							}
							message.AppendFormat(PayloadLoader.ReadTrialDaysFormat(), daysLeft);
							message.AppendLine();
						}
						if (!String.IsNullOrEmpty(response.Payload))
						{
							message.AppendLine();
							message.AppendLine();
							message.AppendLine(response.Payload);
						}
						resultBox.Text = message.ToString();

						licensed = true;
						// Warns when any activated record is not reported installed by
						// UpdateManager; it is only informational and licensed stays true.
						if (ApiClient.IsTrial.CurrentLicense.Items.Any(record => record.IsActivated && !UpdateManager.IsInstalled(record)))
						{
							const String warning = "The selected hardware does not match the license information. " +
							                 "You may experience problems later when trying to connect to the scanner.";
							MessageBox.Show(this, warning, "License Error", MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
					}

					// Make sure that the top is visible.
					resultBox.Select(0, 0);
				}
				catch (Exception ex)
				{
					// resultBox is null only if building the text box itself threw, so the message
					// is written only when the box exists.
					headerLabel.Text = Strings.LicenseActivationFailedMessage;
					if (resultBox != null)
					{
						resultBox.Text = ex.Message;
					}
				}
				finally
				{
					// Runs on success, fault and exception alike, so the panel never stays busy.
					busy = false;
					RaiseStatusChanged(EventArgs.Empty);
				}
			}));
		}

		#endregion Methods
	}
}
