/*
 * Collects a product key and an activation mode. Each text change reformats the box through
 * FormatKey, inserting dashes before characters 2, 8, 14 and 20 of the separator-free text.
 * ValidateKey then checks the key with ProductKeyFormat.IsValidLongKey. Only when validity flips
 * does it call a highlighter method and raise ValueChanged. IsBusy reports that validity,
 * IsUnlocked gets or sets the raw text, and IsLicensed maps the radios to a Mode.
 */
using System;
using System.Windows.Forms;
using Licensing;

namespace App.Activation
{
	internal class LicenseKeyPanel : ActivationPanelBase
	{
		#region Fields

		private __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter highlighter;
		/// <summary>
		/// Last validity result, compared by ValidateKey so that notifications happen only on a
		/// change.
		/// </summary>
		private Boolean keyValid;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Label keyLabel;
		private System.Windows.Forms.TextBox keyTextBox;
		private System.Windows.Forms.Label modeLabel;
		private System.Windows.Forms.RadioButton automaticRadio;
		private System.Windows.Forms.RadioButton manualRadio;

		#endregion Fields

		#region Constructors

		public LicenseKeyPanel()
		{
			highlighter = new __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter();
			InitializeComponent();
			keyLabel.Text = PayloadLoader.ReadKeyPromptText();
			keyTextBox.CharacterCasing = CharacterCasing.Upper;
			keyTextBox.Focus();
		}

		#endregion Constructors

		#region Properties

		internal override Boolean IsBusy
		{
			get
			{
				return keyValid;
			}
		}

		/// <summary>
		/// Setting the text raises TextChanged when it differs, so assigned keys are formatted and
		/// validated like typed ones.
		/// </summary>
		internal new String IsUnlocked
		{
			get
			{
				return keyTextBox.Text;
			}
			set
			{
				keyTextBox.Text = value;
			}
		}

		internal new Mode IsLicensed
		{
			get
			{
				if (manualRadio.Checked)
				{
					return Mode.Manual;
				}
				else
				{
					return Mode.Automatic;
				}
			}
		}

		#endregion Properties

		#region Methods

		private void ValidateKey()
		{
			Boolean valid = ProductKeyFormat.IsValidLongKey(keyTextBox.Text);
			// For example, typing more characters into an already invalid key raises nothing; the
			// event fires only at the keystroke that makes the key valid or invalid.
			if (valid != keyValid)
			{
				keyValid = valid;
				if (valid)
				{
					highlighter.__ndbc1b4c900ffe48d575b5da5(keyTextBox);
				}
				else
				{
					highlighter.__n4bf5122f344554c53bde2ebb(keyTextBox, null);
				}
				RaiseValueChanged(EventArgs.Empty);
			}
		}

		private void OnKeyTextChanged(Object sender, EventArgs e)
		{
			try
			{
				// Dashes are inserted at specific positions
				FormatKey(keyTextBox, new[] {2, 8, 14, 20});
				ValidateKey();
			}
			catch (Exception ex)
			{
				// Formatting or validation errors are shown in a message box instead of escaping
				// the event handler.
				ShowError(ex);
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
			flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			keyLabel = new System.Windows.Forms.Label();
			keyTextBox = new System.Windows.Forms.TextBox();
			modeLabel = new System.Windows.Forms.Label();
			automaticRadio = new System.Windows.Forms.RadioButton();
			manualRadio = new System.Windows.Forms.RadioButton();
			flowPanel.SuspendLayout();
			SuspendLayout();
			// 
			// flowPanel
			// 
			flowPanel.Controls.Add(keyLabel);
			flowPanel.Controls.Add(keyTextBox);
			flowPanel.Controls.Add(modeLabel);
			flowPanel.Controls.Add(automaticRadio);
			flowPanel.Controls.Add(manualRadio);
			flowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			flowPanel.Location = new System.Drawing.Point(0, 0);
			flowPanel.Name = PayloadLoader.ReadFlowPanelName();
			flowPanel.Padding = new System.Windows.Forms.Padding(12, 14, 10, 10);
			flowPanel.Size = new System.Drawing.Size(685, 324);
			flowPanel.TabIndex = 0;
			// 
			// keyLabel
			// 
			keyLabel.AutoSize = true;
			keyLabel.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 8.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
				((Byte) (0)));
			keyLabel.Location = new System.Drawing.Point(15, 14);
			keyLabel.Name = PayloadLoader.ReadKeyLabelName();
			keyLabel.Size = new System.Drawing.Size(513, 13);
			keyLabel.TabIndex = 0;
			keyLabel.Text = PayloadLoader.ReadKeyLabelText();
			// 
			// keyTextBox
			// 
			keyTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			keyTextBox.Location = new System.Drawing.Point(15, 35);
			keyTextBox.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
			keyTextBox.MinimumSize = new System.Drawing.Size(400, 20);
			keyTextBox.Name = PayloadLoader.ReadKeyTextBoxName();
			keyTextBox.Size = new System.Drawing.Size(513, 20);
			keyTextBox.TabIndex = 2;
			keyTextBox.TextChanged += OnKeyTextChanged;
			// 
			// modeLabel
			// 
			modeLabel.AutoSize = true;
			modeLabel.Font = new System.Drawing.Font(PayloadLoader.ReadFontName(), 8.25F,
				System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
				((Byte) (0)));
			modeLabel.Location = new System.Drawing.Point(15, 88);
			modeLabel.Margin = new System.Windows.Forms.Padding(3, 30, 3, 0);
			modeLabel.Name = PayloadLoader.ReadModeLabelName();
			modeLabel.Size = new System.Drawing.Size(210, 13);
			modeLabel.TabIndex = 5;
			modeLabel.Text = PayloadLoader.ReadModeLabelText();
			// 
			// automaticRadio
			// 
			automaticRadio.AutoSize = true;
			automaticRadio.Checked = true;
			automaticRadio.Location = new System.Drawing.Point(17, 115);
			automaticRadio.Margin = new System.Windows.Forms.Padding(5, 14, 3, 3);
			automaticRadio.Name = PayloadLoader.ReadAutomaticRadioName();
			automaticRadio.Size = new System.Drawing.Size(144, 17);
			automaticRadio.TabIndex = 3;
			automaticRadio.TabStop = true;
			automaticRadio.Text = PayloadLoader.ReadAutomaticRadioText();
			automaticRadio.UseVisualStyleBackColor = true;
			// 
			// manualRadio
			// 
			manualRadio.AutoSize = true;
			manualRadio.Location = new System.Drawing.Point(17, 138);
			manualRadio.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			manualRadio.Name = PayloadLoader.ReadManualRadioName();
			manualRadio.Size = new System.Drawing.Size(265, 17);
			manualRadio.TabIndex = 4;
			manualRadio.TabStop = true;
			manualRadio.Text = PayloadLoader.ReadManualRadioText();
			manualRadio.UseVisualStyleBackColor = true;
			// 
			// LicenseKeyPanel
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(flowPanel);
			Name = PayloadLoader.ReadLicenseKeyPanelName();
			Size = new System.Drawing.Size(685, 324);
			flowPanel.ResumeLayout(false);
			flowPanel.PerformLayout();
			ResumeLayout(false);
		}

		#endregion Methods
	}
}
