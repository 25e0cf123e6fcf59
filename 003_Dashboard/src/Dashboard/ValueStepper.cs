/*
 * Steps a number up or down with two buttons, within a minimum and a maximum, and shows it in a
 * read-only box beside a unit label. Every change goes through the Value setter. The setter clamps
 * the value, updates which buttons are enabled and the text, then raises ValueChanged with the
 * clamped value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App;

namespace Dashboard
{
	public class ValueStepper : UserControl
	{
		private Double currentValue = 1.0f;
		private Double minimum = 0.0f;
		private Double maximum = Double.MaxValue;
		private Double step = 1.0f;
		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel layoutPanel;
		private Button decreaseButton;
		private Button increaseButton;
		private TextBox valueTextBox;
		private Label unitLabel;
		public ValueStepper()
		{
			InitializeComponent();
			valueTextBox.Text = currentValue.ToString();
		}
		
		public Double Value
		{
			get
			{
				return currentValue;
			}
			set
			{
				// Equality is checked before clamping. With minimum 0 and value 0, setting -1
				// clamps back to 0 and still raises ValueChanged with 0.
				if (currentValue != value)
				{
					currentValue = value;
					currentValue = Math.Max(currentValue, minimum);
					currentValue = Math.Min(currentValue, maximum);
					decreaseButton.Enabled = (currentValue != minimum);
					increaseButton.Enabled = (currentValue != maximum);
					valueTextBox.Text = currentValue.ToString();
					OnValueChanged(new ValueChangedEventArgs(currentValue));
				}
			}
		}
		public Double Minimum
		{
			get
			{
				return minimum;
			}
			set
			{
				// Neither clamps the current value nor updates the buttons; that waits for the
				// next Value change.
				minimum = value;
			}
		}
		public Double Maximum
		{
			get
			{
				return maximum;
			}
			set
			{
				maximum = value;
			}
		}
		public Double Step
		{
			get
			{
				return step;
			}
			set
			{
				step = value;
			}
		}
		public String Unit
		{
			get
			{
				return unitLabel.Text;
			}
			set
			{
				unitLabel.Text = value;
			}
		}
		
		private void increaseButton_Click(Object sender, EventArgs e)
		{
			// The first step up from the minimum lands on the step itself. With minimum 0.5 and
			// step 1, the value 0.5 becomes 1.0, not 1.5.
			if ((currentValue == minimum) && (step > minimum))
			{
				Value += (step - minimum);
			}
			else
			{
				Value += step;
			}
		}
		private void decreaseButton_Click(Object sender, EventArgs e)
		{
			Value -= step;
		}
		
		public event EventHandler<ValueChangedEventArgs> ValueChanged;
		protected void OnValueChanged(ValueChangedEventArgs e)
		{
			EventHandler<ValueChangedEventArgs> handler = ValueChanged;
			if (handler != null)
			{
				handler(this, e);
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
			layoutPanel = new TableLayoutPanel();
			decreaseButton = new Button();
			increaseButton = new Button();
			valueTextBox = new TextBox();
			unitLabel = new Label();
			layoutPanel.SuspendLayout();
			SuspendLayout();
			layoutPanel.BackColor = Color.Transparent;
			layoutPanel.ColumnCount = 4;
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			layoutPanel.ColumnStyles.Add(new ColumnStyle());
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45f));
			layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45f));
			layoutPanel.Controls.Add(decreaseButton, 3, 0);
			layoutPanel.Controls.Add(increaseButton, 2, 0);
			layoutPanel.Controls.Add(valueTextBox, 0, 0);
			layoutPanel.Controls.Add(unitLabel, 1, 0);
			layoutPanel.Dock = DockStyle.Fill;
			layoutPanel.Location = new Point(0, 0);
			layoutPanel.Name = PayloadLoader.dgc();
			layoutPanel.RowCount = 1;
			layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			layoutPanel.Size = new Size(260, 34);
			layoutPanel.TabIndex = 0;
			decreaseButton.Dock = DockStyle.Fill;
			decreaseButton.FlatAppearance.BorderSize = 0;
			decreaseButton.Image = App.Localization.Images.BitmapImage052;
			decreaseButton.Location = new Point(216, 0);
			decreaseButton.Margin = new Padding(1, 0, 1, 0);
			decreaseButton.Name = PayloadLoader.dvo();
			decreaseButton.Size = new Size(43, 34);
			decreaseButton.TabIndex = 1;
			decreaseButton.UseVisualStyleBackColor = true;
			decreaseButton.Click += decreaseButton_Click;
			increaseButton.Dock = DockStyle.Fill;
			increaseButton.FlatAppearance.BorderSize = 0;
			increaseButton.Image = App.Localization.Images.BitmapImage167;
			increaseButton.Location = new Point(171, 0);
			increaseButton.Margin = new Padding(1, 0, 1, 0);
			increaseButton.Name = PayloadLoader.dvp();
			increaseButton.Size = new Size(43, 34);
			increaseButton.TabIndex = 0;
			increaseButton.UseVisualStyleBackColor = true;
			increaseButton.Click += increaseButton_Click;
			valueTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			valueTextBox.BackColor = Color.White;
			valueTextBox.Font = new Font(PayloadLoader.ddb(), 9f);
			valueTextBox.Location = new Point(3, 6);
			valueTextBox.Name = PayloadLoader.dvq();
			valueTextBox.ReadOnly = true;
			valueTextBox.Size = new Size(132, 21);
			valueTextBox.TabIndex = 2;
			valueTextBox.Text = PayloadLoader.dvr();
			valueTextBox.TextAlign = HorizontalAlignment.Right;
			unitLabel.AutoSize = true;
			unitLabel.Dock = DockStyle.Fill;
			unitLabel.Font = new Font(PayloadLoader.ddb(), 9f);
			unitLabel.Location = new Point(141, 0);
			unitLabel.Name = PayloadLoader.dvs();
			unitLabel.Size = new Size(26, 34);
			unitLabel.TabIndex = 3;
			unitLabel.Text = PayloadLoader.dvt();
			unitLabel.TextAlign = ContentAlignment.MiddleLeft;
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.Transparent;
			Controls.Add(layoutPanel);
			Name = PayloadLoader.dvu();
			Size = new Size(260, 34);
			layoutPanel.ResumeLayout(false);
			layoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
	public class ValueChangedEventArgs : EventArgs
	{
		private Double newValue;
		public ValueChangedEventArgs(Double value)
		{
			newValue = value;
		}
		
		public Double Value
		{
			get
			{
				return newValue;
			}
		}
	}
}
