/*
 * Supplies the content of an exit confirmation dialog: a read-only question text, a question icon
 * and a do-not-show-again check box. The Yes and No buttons carry DialogResult values, so a
 * hosting form takes its result from the button pressed. ShowAgain lets the caller read the check
 * box afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Resources.General;
using App;

namespace Dashboard
{
	public class ExitConfirmationControl : UserControl, WelmeBex.IHasDisplayOptions, WelmeBex.Resources.IApplyResources
	{
		private IContainer components = null;
		private RichTextBox messageTextBox;
		private PictureBox iconPictureBox;
		private CheckBox doNotShowAgainCheckBox;
		private Button yesButton;
		private Button noButton;
		public ExitConfirmationControl()
		{
			InitializeComponent();
			ApplyResourceStrings();
			iconPictureBox.Image = System.Drawing.SystemIcons.Question.ToBitmap();
		}
		
		public Boolean ShowAgain
		{
			get
			{
				// True unless the box is ticked, so by default the prompt keeps showing.
				return (! doNotShowAgainCheckBox.Checked);
			}
		}
		
		public void ApplyResourceStrings()
		{
			messageTextBox.Text = Strings.ConfirmExitText;
			doNotShowAgainCheckBox.Text = Strings.DoNotDisplayMessageAgainText;
			yesButton.Text = Strings.YesText;
			noButton.Text = Strings.NoText;
		}
		
		public String TitleText
		{
			get
			{
				return Strings.ExitText;
			}
		}
		
		public System.Drawing.Icon Icon
		{
			get
			{
				return System.Drawing.SystemIcons.Question;
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			messageTextBox = new RichTextBox();
			iconPictureBox = new PictureBox();
			doNotShowAgainCheckBox = new CheckBox();
			yesButton = new Button();
			noButton = new Button();
			((ISupportInitialize)iconPictureBox).BeginInit();
			SuspendLayout();
			messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			messageTextBox.BackColor = System.Drawing.SystemColors.Control;
			messageTextBox.BorderStyle = BorderStyle.None;
			messageTextBox.Font = new System.Drawing.Font(PayloadLoader.ddb(), 9.75f);
			messageTextBox.Location = new System.Drawing.Point(71, 20);
			messageTextBox.Margin = new Padding(4, 4, 4, 4);
			messageTextBox.Name = PayloadLoader.dve();
			messageTextBox.ReadOnly = true;
			messageTextBox.Size = new System.Drawing.Size(381, 39);
			messageTextBox.TabIndex = 1;
			messageTextBox.Text = PayloadLoader.dvf();
			iconPictureBox.Location = new System.Drawing.Point(16, 9);
			iconPictureBox.Margin = new Padding(4, 4, 4, 4);
			iconPictureBox.Name = PayloadLoader.dvg();
			iconPictureBox.Size = new System.Drawing.Size(43, 39);
			iconPictureBox.TabIndex = 2;
			iconPictureBox.TabStop = false;
			doNotShowAgainCheckBox.AutoSize = true;
			doNotShowAgainCheckBox.Font = new System.Drawing.Font(PayloadLoader.ddb(), 9.75f);
			doNotShowAgainCheckBox.Location = new System.Drawing.Point(71, 79);
			doNotShowAgainCheckBox.Margin = new Padding(4, 4, 4, 4);
			doNotShowAgainCheckBox.Name = PayloadLoader.dvh();
			doNotShowAgainCheckBox.Size = new System.Drawing.Size(233, 20);
			doNotShowAgainCheckBox.TabIndex = 3;
			doNotShowAgainCheckBox.Text = PayloadLoader.dvi();
			doNotShowAgainCheckBox.UseVisualStyleBackColor = true;
			yesButton.DialogResult = DialogResult.Yes;
			yesButton.Location = new System.Drawing.Point(219, 134);
			yesButton.Margin = new Padding(4, 4, 4, 4);
			yesButton.Name = PayloadLoader.dvj();
			yesButton.Size = new System.Drawing.Size(104, 38);
			yesButton.TabIndex = 4;
			yesButton.Text = PayloadLoader.dvk();
			yesButton.UseVisualStyleBackColor = true;
			noButton.DialogResult = DialogResult.No;
			noButton.Location = new System.Drawing.Point(331, 134);
			noButton.Margin = new Padding(4, 4, 4, 4);
			noButton.Name = PayloadLoader.dvl();
			noButton.Size = new System.Drawing.Size(104, 38);
			noButton.TabIndex = 5;
			noButton.Text = PayloadLoader.dvm();
			noButton.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(noButton);
			Controls.Add(yesButton);
			Controls.Add(doNotShowAgainCheckBox);
			Controls.Add(iconPictureBox);
			Controls.Add(messageTextBox);
			Margin = new Padding(4, 4, 4, 4);
			Name = PayloadLoader.dvn();
			Size = new System.Drawing.Size(456, 176);
			((ISupportInitialize)iconPictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
