/*
 * Presents activation options as radio buttons and exposes the chosen one as a Phase through
 * IsBusy. Each radio's CheckedChanged handler writes IsBusy only when its own radio becomes
 * checked. The setter raises ValueChanged only when the value actually differs. The constructor
 * builds the controls first and then hides the stopping option. When the license manager reports
 * neither a valid nor a current license, it also preselects an option from stored data and hides
 * the running option. The help button opens help and reports any exception through ErrorReporter.
 */
using System;
using System.Windows.Forms;
using Api;
using App.Localization;
using Dashboard;
using Licensing;
using ScanTool.Connection;

namespace App.Activation
{
	internal class ActivationChoicePanel : ActivationPanelBase
	{
		#region Fields

		/// <summary>
		/// Backing value for IsBusy. idleRadio is checked in InitializeComponent before its handler
		/// is attached, so this keeps the default Phase until a handler runs.
		/// </summary>
		private Phase phase;
		/// <summary>
		/// Delegate list for the ValueChanged event declared here, invoked by RaiseChoiceChanged;
		/// it is separate from the base class's own event fields.
		/// </summary>
		private EventHandler choiceChanged;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel optionsPanel;
		private System.Windows.Forms.RadioButton idleRadio;
		private System.Windows.Forms.RadioButton runningRadio;
		private System.Windows.Forms.RadioButton stoppingRadio;
		private System.Windows.Forms.RadioButton startingRadio;
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.TableLayoutPanel layoutPanel;
		private RadioButton stoppedRadio;

		#endregion Fields

		#region Constructors

		public ActivationChoicePanel()
		{
			InitializeComponent();
			// The stopping option is hidden and disabled unconditionally, so it can never be
			// selected.
			stoppingRadio.Visible = false;
			stoppingRadio.Enabled = false;
			runningRadio.Text = PayloadLoader.ReadRunningOptionText();

			// With no valid license and no current license at all, a stored customer with a name
			// preselects the starting option, or else a stored activation code preselects the
			// stopped option. The running option is hidden in this case.
			if (!((LicenseManagerBase) ApiClient.IsTrial).IsValid
			    && ((LicenseManagerBase) ApiClient.IsTrial).CurrentLicense == null)
			{
				Customer state = ((LicenseManagerBase) ApiClient.IsTrial).StoredLicense;
				if (state != null
				    && !String.IsNullOrEmpty(state.Name))
				{
					// Handlers are already attached at this point, so setting Checked runs
					// OnStartingCheckedChanged and IsBusy becomes Phase.Starting. The change event
					// fires before any outside code could have subscribed.
					startingRadio.Checked = true;
				}
				else if (global::b.RegistrationService.HasActivationCode(ConnectionManager.Instance.StorageDirectory))
				{
					stoppedRadio.Checked = true;
				}
				runningRadio.Visible = false;
				runningRadio.Enabled = false;
			}
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Hides the base Boolean IsBusy with the selected Phase; the private setter means only the
		/// radio handlers can change it.
		/// </summary>
		internal new Phase IsBusy
		{
			get
			{
				return phase;
			}

			private set
			{
				// The equality check suppresses repeat notifications when the same phase is set
				// again.
				if (phase != value)
				{
					phase = value;
					RaiseChoiceChanged(EventArgs.Empty);
				}
			}
		}

		#endregion Properties

		#region Events

		internal new event EventHandler ValueChanged
		{
			add
			{
				EventHandler handler = choiceChanged;
				EventHandler previous;
				// Compare-and-swap loop: the new list is written only if the field still holds the
				// delegate that was read, otherwise it retries, so concurrent subscriptions are
				// not lost.
				do
				{
					previous = handler;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref choiceChanged, combined, previous);
				} while (handler != previous);
			}
			remove
			{
				EventHandler handler = choiceChanged;
				EventHandler previous;
				do
				{
					previous = handler;
					EventHandler combined = (EventHandler)Delegate.Remove(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref choiceChanged, combined, previous);
				} while (handler != previous);
			}
		}

		#endregion Events

		#region Methods

		protected void RaiseChoiceChanged(EventArgs e)
		{
			// Copying to a local keeps an unsubscribe between the null check and the call from
			// invoking null.
			EventHandler handler = choiceChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		private void OnIdleCheckedChanged(Object sender, EventArgs e)
		{
			// CheckedChanged fires on both the radio losing and the one gaining the check; acting
			// only on the gaining one keeps IsBusy equal to the new choice.
			if (idleRadio.Checked)
			{
				IsBusy = Phase.Idle;
			}
		}

		private void OnStartingCheckedChanged(Object sender, EventArgs e)
		{
			if (startingRadio.Checked)
			{
				IsBusy = Phase.Starting;
			}
		}

		private void OnStoppedCheckedChanged(Object sender, EventArgs e)
		{
			if (stoppedRadio.Checked)
			{
				IsBusy = Phase.Stopped;
			}
		}

		private void OnRunningCheckedChanged(Object sender, EventArgs e)
		{
			if (runningRadio.Checked)
			{
				IsBusy = Phase.Running;
			}
		}

		private void OnStoppingCheckedChanged(Object sender, EventArgs e)
		{
			if (stoppingRadio.Checked)
			{
				IsBusy = Phase.Stopping;
			}
		}

		private void OnHelpClick(Object sender, EventArgs e)
		{
			try
			{
				AboutPage.OpenHelp();
			}
			catch (Exception ex)
			{
				// Failures while opening help are shown to the user instead of escaping the click
				// handler.
				ErrorReporter.ShowError(ex, null);
			}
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
			optionsPanel = new System.Windows.Forms.FlowLayoutPanel();
			stoppedRadio = new System.Windows.Forms.RadioButton();
			idleRadio = new System.Windows.Forms.RadioButton();
			startingRadio = new System.Windows.Forms.RadioButton();
			runningRadio = new System.Windows.Forms.RadioButton();
			stoppingRadio = new System.Windows.Forms.RadioButton();
			helpButton = new System.Windows.Forms.Button();
			layoutPanel = new System.Windows.Forms.TableLayoutPanel();
			optionsPanel.SuspendLayout();
			layoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// optionsPanel
			// 
			optionsPanel.AutoSize = true;
			optionsPanel.Controls.Add(stoppedRadio);
			optionsPanel.Controls.Add(idleRadio);
			optionsPanel.Controls.Add(startingRadio);
			optionsPanel.Controls.Add(runningRadio);
			optionsPanel.Controls.Add(stoppingRadio);
			optionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			optionsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			optionsPanel.Location = new System.Drawing.Point(3, 3);
			optionsPanel.Name = PayloadLoader.ReadFlowPanelName();
			optionsPanel.Padding = new System.Windows.Forms.Padding(12);
			optionsPanel.Size = new System.Drawing.Size(436, 155);
			optionsPanel.TabIndex = 0;
			// 
			// stoppedRadio
			// 
			stoppedRadio.AutoSize = true;
			stoppedRadio.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 9.75F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((Byte) (0)));
			stoppedRadio.Location = new System.Drawing.Point(15, 15);
			stoppedRadio.Name = PayloadLoader.ReadStoppedRadioName();
			stoppedRadio.Size = new System.Drawing.Size(174, 20);
			stoppedRadio.TabIndex = 0;
			stoppedRadio.TabStop = true;
			stoppedRadio.Text = PayloadLoader.ReadStoppedRadioText();
			stoppedRadio.UseVisualStyleBackColor = true;
			stoppedRadio.CheckedChanged += OnStoppedCheckedChanged;
			// 
			// idleRadio
			// 
			idleRadio.AutoSize = true;
			idleRadio.Checked = true;
			idleRadio.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 9.75F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((Byte) (0)));
			idleRadio.Location = new System.Drawing.Point(15, 41);
			idleRadio.Name = PayloadLoader.ReadIdleRadioName();
			idleRadio.Size = new System.Drawing.Size(174, 20);
			idleRadio.TabIndex = 1;
			idleRadio.TabStop = true;
			idleRadio.Text = PayloadLoader.ReadIdleRadioText();
			idleRadio.UseVisualStyleBackColor = true;
			idleRadio.CheckedChanged += OnIdleCheckedChanged;
			// 
			// startingRadio
			// 
			startingRadio.AutoSize = true;
			startingRadio.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 9.75F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((Byte) (0)));
			startingRadio.Location = new System.Drawing.Point(15, 67);
			startingRadio.Name = PayloadLoader.ReadStartingRadioName();
			startingRadio.Size = new System.Drawing.Size(257, 20);
			startingRadio.TabIndex = 2;
			startingRadio.TabStop = true;
			startingRadio.Text = PayloadLoader.ReadStartingRadioText();
			startingRadio.UseVisualStyleBackColor = true;
			startingRadio.CheckedChanged += OnStartingCheckedChanged;
			// 
			// runningRadio
			// 
			runningRadio.AutoSize = true;
			runningRadio.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 9.75F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((Byte) (0)));
			runningRadio.Location = new System.Drawing.Point(15, 93);
			runningRadio.Name = PayloadLoader.ReadRunningRadioName();
			runningRadio.Size = new System.Drawing.Size(349, 20);
			runningRadio.TabIndex = 3;
			runningRadio.TabStop = true;
			runningRadio.Text = PayloadLoader.ReadRunningRadioText();
			runningRadio.UseVisualStyleBackColor = true;
			runningRadio.CheckedChanged += OnRunningCheckedChanged;
			// 
			// stoppingRadio
			// 
			stoppingRadio.AutoSize = true;
			stoppingRadio.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 9.75F,
				System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((Byte) (0)));
			stoppingRadio.Location = new System.Drawing.Point(15, 119);
			stoppingRadio.Name = PayloadLoader.ReadStoppingRadioName();
			stoppingRadio.Size = new System.Drawing.Size(185, 20);
			stoppingRadio.TabIndex = 4;
			stoppingRadio.TabStop = true;
			stoppingRadio.Text = PayloadLoader.ReadStoppingRadioText();
			stoppingRadio.UseVisualStyleBackColor = true;
			stoppingRadio.CheckedChanged += OnStoppingCheckedChanged;
			// 
			// helpButton
			// 
			helpButton.AutoSize = true;
			helpButton.Dock = System.Windows.Forms.DockStyle.Right;
			helpButton.FlatAppearance.BorderSize = 0;
			helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			helpButton.Image = Images.BitmapImage075;
			helpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			helpButton.Location = new System.Drawing.Point(355, 164);
			helpButton.Margin = new System.Windows.Forms.Padding(3, 3, 12, 6);
			helpButton.Name = PayloadLoader.ReadText37696Len20();
			helpButton.Size = new System.Drawing.Size(75, 25);
			helpButton.TabIndex = 4;
			helpButton.Text = PayloadLoader.ReadText1842Len8();
			helpButton.UseVisualStyleBackColor = true;
			helpButton.Click += OnHelpClick;
			// 
			// layoutPanel
			// 
			layoutPanel.ColumnCount = 1;
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(
				System.Windows.Forms.SizeType.Percent, 100F));
			layoutPanel.Controls.Add(optionsPanel, 0, 0);
			layoutPanel.Controls.Add(helpButton, 0, 1);
			layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			layoutPanel.Location = new System.Drawing.Point(0, 0);
			layoutPanel.Name = PayloadLoader.ReadTableLayoutPanelName();
			layoutPanel.RowCount = 2;
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(
				System.Windows.Forms.SizeType.Percent, 100F));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(
				System.Windows.Forms.SizeType.Absolute, 34F));
			layoutPanel.Size = new System.Drawing.Size(442, 195);
			layoutPanel.TabIndex = 1;
			// 
			// ActivationChoicePanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(layoutPanel);
			Name = PayloadLoader.ReadActivationChoicePanelName();
			Size = new System.Drawing.Size(442, 195);
			optionsPanel.ResumeLayout(false);
			optionsPanel.PerformLayout();
			layoutPanel.ResumeLayout(false);
			layoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion Methods
	}
}
