/*
 * Validates a key box and an optional second key box as the user types, reformatting each with
 * dashes and marking its state through the ErrorHighlighter. Each TextChanged handler formats its
 * box first, then recomputes that box's validity flag. IsBusy is the AND of the two flags, and
 * RaiseValueChanged fires only when that combined value flips. Exceptions thrown while formatting
 * or validating are handed to ShowError instead of escaping the event handler.
 */
using Licensing;
using System;
using System.Windows.Forms;

namespace App.Activation
{
	/// <summary>
	/// Represents a panel that allows the user to enter a product key and an optional second key
	/// </summary>
	internal class ProductKeyPanel : ActivationPanelBase
	{
		/// <summary>
		/// Starts false, so the panel reports incomplete until the first box passes
		/// IsValidMediumKey.
		/// </summary>
		private bool _emailIsValid;
		/// <summary>
		/// Starts true because an empty second box is accepted.
		/// </summary>
		private bool _licenseCodeIsValid;
		private __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter Validator;

		#region WizardDesignerGenerated

		private System.ComponentModel.IContainer components;
		private TableLayoutPanel headerLayout;
		private Label emailLabel;
		private Label licensingCodeLabel;
		private TextBox emailText;
		private TextBox licensingCodeText;
		private TextBox productCodeText;
		private Label productCodeLabel;
		#endregion

		public ProductKeyPanel()
		{
			this.Validator = new __ne77b9a9ae9e30b0dbdb6f510.ErrorHighlighter();
			_licenseCodeIsValid = true;
			InitializeComponent();
			// Upper-casing is set after InitializeComponent, because that call creates the boxes.
			emailText.CharacterCasing = CharacterCasing.Upper;
			licensingCodeText.CharacterCasing = CharacterCasing.Upper;
		}

		/// <inheritdoc/>
		internal override bool IsBusy
		{
			get { return _emailIsValid && _licenseCodeIsValid; }
		}

		/// <summary>
		/// Gets or sets the product key
		/// </summary>
		internal new string IsUnlocked
		{
			get
			{
				return emailText.Text;
			}
			set
			{
				// Setting Text raises emailText_TextChanged, which formats and validates again.
				// Select(0, 0) then moves the caret to the start.
				emailText.Text = ProductKeyFormat.FormatWithDashes(value, 6);
				emailText.Select(0, 0);
			}
		}

		/// <summary>
		/// Gets or sets the second key
		/// </summary>
		internal new string IsLicensed
		{
			get
			{
				return licensingCodeText.Text;
			}
			set
			{
				licensingCodeText.Text = ProductKeyFormat.FormatWithDashes(value, 6);
			}
		}

		/// <summary>
		/// Invoked when the product key box has changed
		/// </summary>
		private void EmailInputChanged()
		{
			// The combined state is captured before the flag changes so a flip can be detected
			// afterwards.
			var isComplete = IsBusy;

			bool isValid = ProductKeyFormat.IsValidMediumKey(emailText.Text);
			// The highlighter is called only when validity flips, not on every keystroke: the
			// valid branch passes just the box, the invalid branch passes the box and null.
			if (isValid != _emailIsValid)
			{
				_emailIsValid = isValid;
				if (isValid)
					this.Validator.__ndbc1b4c900ffe48d575b5da5(emailText);
				else
					this.Validator.__n4bf5122f344554c53bde2ebb(emailText, null);
			}

			if (isComplete != IsBusy)
			{
				RaiseValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Invoked when the second key box has changed
		/// </summary>
		private void LicensingCodeInputChanged()
		{
			var isComplete = IsBusy;

			// An empty box counts as valid; any other text must pass IsValidShortKey.
			bool isValid = string.IsNullOrEmpty(licensingCodeText.Text) || ProductKeyFormat.IsValidShortKey(licensingCodeText.Text);
			if (isValid != _licenseCodeIsValid)
			{
				_licenseCodeIsValid = isValid;
				if (isValid)
					this.Validator.__ndbc1b4c900ffe48d575b5da5(licensingCodeText);
				else
					this.Validator.__n4bf5122f344554c53bde2ebb(licensingCodeText, null);
			}

			if (isComplete != IsBusy)
			{
				RaiseValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Invoked when the TextChanged event is fired on the product key text box
		/// </summary>
		private void emailText_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Formatting runs before validation, so the check sees the text as FormatKey left
				// it. This box passes positions 4, 8 and 12.
				FormatKey(emailText, new int[] { 4, 8, 12 });
				EmailInputChanged();
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		/// <summary>
		/// Invoked when the TextChanged event is fired on the second key text box
		/// </summary>
		private void licensingCodeText_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The second box passes only position 4 to FormatKey.
				FormatKey(licensingCodeText, new int[] { 4 });
				LicensingCodeInputChanged();
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		#region WizardDesignerGenerated
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Uses three columns: auto-sized labels, 200-pixel boxes docked left, and a stretching
		/// column holding the italic label beside the second box. The top row is an instruction box
		/// spanning all three columns.
		/// </summary>
		private void InitializeComponent()
		{
			headerLayout = new TableLayoutPanel();
			emailLabel = new Label();
			licensingCodeLabel = new Label();
			emailText = new TextBox();
			licensingCodeText = new TextBox();
			productCodeText = new TextBox();
			productCodeLabel = new Label();
			this.headerLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerLayout
			// 
			this.headerLayout.ColumnCount = 3;
			this.headerLayout.ColumnStyles.Add(new ColumnStyle());
			this.headerLayout.ColumnStyles.Add(new ColumnStyle());
			this.headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.headerLayout.Controls.Add(this.emailLabel, 0, 1);
			this.headerLayout.Controls.Add(this.licensingCodeLabel, 0, 2);
			this.headerLayout.Controls.Add(this.emailText, 1, 1);
			this.headerLayout.Controls.Add(this.licensingCodeText, 1, 2);
			this.headerLayout.Controls.Add(this.productCodeText, 0, 0);
			this.headerLayout.Controls.Add(this.productCodeLabel, 2, 2);
			this.headerLayout.Dock = DockStyle.Fill;
			this.headerLayout.Location = new System.Drawing.Point(0, 0);
			this.headerLayout.Name = "headerLayout";
			this.headerLayout.Padding = new Padding(10, 14, 20, 10);
			this.headerLayout.RowCount = 4;
			this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.headerLayout.Size = new System.Drawing.Size(551, 236);
			this.headerLayout.TabIndex = 1;
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.Dock = DockStyle.Right;
			this.emailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.emailLabel.Location = new System.Drawing.Point(84, 54);
			this.emailLabel.Name = "activationCodeLabel";
			this.emailLabel.Size = new System.Drawing.Size(76, 25);
			this.emailLabel.TabIndex = 0;
			this.emailLabel.Text = "Enter email:";
			this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// licensingCodeLabel
			// 
			this.licensingCodeLabel.AutoSize = true;
			this.licensingCodeLabel.Dock = DockStyle.Right;
			this.licensingCodeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.licensingCodeLabel.Location = new System.Drawing.Point(13, 79);
			this.licensingCodeLabel.Name = "licensingCodeLabel";
			this.licensingCodeLabel.Size = new System.Drawing.Size(147, 25);
			this.licensingCodeLabel.TabIndex = 1;
			this.licensingCodeLabel.Text = "Enter Serial Number on load tab:";
			this.licensingCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// emailText
			// 
			this.emailText.Dock = DockStyle.Left;
			this.emailText.Location = new System.Drawing.Point(166, 57);
			this.emailText.Name = "activationCodeText";
			this.emailText.Size = new System.Drawing.Size(200, 20);
			this.emailText.TabIndex = 4;
			this.emailText.TextChanged += new System.EventHandler(this.emailText_TextChanged);
			// 
			// licensingCodeText
			// 
			this.licensingCodeText.Dock = DockStyle.Left;
			this.licensingCodeText.Location = new System.Drawing.Point(166, 82);
			this.licensingCodeText.Name = "licensingCodeText";
			this.licensingCodeText.Size = new System.Drawing.Size(200, 20);
			this.licensingCodeText.TabIndex = 5;
			this.licensingCodeText.TextChanged += new System.EventHandler(this.licensingCodeText_TextChanged);
			// 
			// productCodeText
			// 
			this.productCodeText.BackColor = System.Drawing.SystemColors.Control;
			this.productCodeText.BorderStyle = BorderStyle.None;
			this.headerLayout.SetColumnSpan(this.productCodeText, 3);
			this.productCodeText.Dock = DockStyle.Fill;
			this.productCodeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.productCodeText.Location = new System.Drawing.Point(13, 17);
			this.productCodeText.Multiline = true;
			this.productCodeText.Name = "instructions";
			this.productCodeText.ReadOnly = true;
			this.productCodeText.Size = new System.Drawing.Size(515, 34);
			this.productCodeText.TabIndex = 8;
			this.productCodeText.TabStop = false;
			this.productCodeText.Text = "Product Code: TAB";
			// 
			// productCodeLabel
			// 
			this.productCodeLabel.AutoSize = true;
			this.productCodeLabel.Dock = DockStyle.Left;
			this.productCodeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			this.productCodeLabel.Location = new System.Drawing.Point(379, 79);
			this.productCodeLabel.Margin = new Padding(10, 0, 3, 0);
			this.productCodeLabel.Name = "productCodeLabel";
			this.productCodeLabel.Size = new System.Drawing.Size(46, 25);
			this.productCodeLabel.TabIndex = 9;
			this.productCodeLabel.Text = "TAB";
			this.productCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ProductKeyPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.headerLayout);
			this.Name = "VerifyTabResetLoadPage";
			this.Size = new System.Drawing.Size(551, 236);
			this.headerLayout.ResumeLayout(false);
			this.headerLayout.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
