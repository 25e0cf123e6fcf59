/*
 * Provides a keypad-driven editor for a sensor's polling rate, shown with a title and icon through
 * IHasDisplayOptions. The constructor fills the prompt with the sensor description and preselects
 * the current rate. Each keypad press edits the text box and then reports through SetButtonState
 * whether the confirm button may be enabled, which is whenever the text is non-empty. Value parses
 * the text into a uint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App;
using App.Localization;
using Core;
using Forms2;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
    public class PollingRateDialog : System.Windows.Forms.UserControl, IHasDisplayOptions, IEnablesButton, IApplyResources
    {
        public PollingRateDialog(PidCodepoint sensor, uint currentRate)
        {
            this.buttonEnabled = true;
            InitializeComponent();
            // Must run before the String.Format below: it sets the prompt to the format string
            // that receives the description, and calling it later would restore the unfilled text.
            ApplyResourceStrings();

            promptLabel.Text = String.Format(promptLabel.Text, sensor.Description());
            rateTextBox.Text = currentRate.ToString();
            // Selecting the initial rate makes the first digit pressed replace it instead of
            // appending to it.
            rateTextBox.SelectAll();
        }

        void OnKeypadKeyPressed(object sender, KeypadEventArgs e)
        {
            switch (e.Pressed)
            {
                case Key.Clear:
                    {
                        rateTextBox.Clear();
                    }
                    break;
                case Key.Backspace:
                    {
                        if (rateTextBox.TextLength > 0)
                            rateTextBox.Text = rateTextBox.Text.Remove(rateTextBox.Text.Length - 1);
                    }
                    break;
                default:
                    {
                        // Selected text is removed before appending, so a digit replaces a
                        // selection; the digit appended is the key's underlying integer value.
                        if (rateTextBox.SelectionLength > 0)
                            rateTextBox.Text = rateTextBox.Text.Remove(rateTextBox.SelectionStart, rateTextBox.SelectionLength);
                        rateTextBox.AppendText(((int)e.Pressed).ToString());
                    }
                    break;
            }

            this.buttonEnabled = !String.IsNullOrEmpty(rateTextBox.Text);
            RaiseButtonEnabledChanged(new global::Dialogs.FlagEventArgs(this.buttonEnabled));
        }

        bool buttonEnabled;

        public uint Value
        {
            get
            {
                // Parsed with the current culture; empty text throws. Results above uint.MaxValue
                // clamp to it, e.g. 5000000000 gives 4294967295, and a fractional value such as
                // 12.7 truncates to 12.
                double click = Double.Parse(rateTextBox.Text);
                if (click > UInt32.MaxValue)
                    return uint.MaxValue;
                return ((uint)click);
            }
        }

        #region IApplyResources Members

        public void ApplyResourceStrings()
        {
            promptLabel.Text = Strings.PriorityFormatString;
        }

        # endregion

        TextBox rateTextBox;
        Label promptLabel;

        #region IHasDisplayOptions Members

        public string TitleText
        {
            get { return Strings.SetPollingRateCaption; }
        }

        public Icon Icon
        {
            get { return Images.IconImage151; }
        }

        #endregion

        #region IEnablesButton Members

        public bool ButtonEnabled
        {
            get { return this.buttonEnabled; }
        }

        public event EventHandler<global::Dialogs.FlagEventArgs> SetButtonState;

        protected void RaiseButtonEnabledChanged(global::Dialogs.FlagEventArgs butEnabled)
        {
            // The handler is copied to a local so the null test and the call use the same delegate
            // even if a subscriber detaches between them.
            EventHandler<global::Dialogs.FlagEventArgs> tumbler = this.SetButtonState;
            if (tumbler != null)
                tumbler(this, butEnabled);
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (container != null)
                    container.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        KeypadControl Keypad;
        IContainer container;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.rateTextBox = new System.Windows.Forms.TextBox();
            this.promptLabel = new System.Windows.Forms.Label();
            this.Keypad = new KeypadControl();
            this.SuspendLayout();
            // 
            // rateTextBox
            // 
            this.rateTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.rateTextBox.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.rateTextBox.Location = new System.Drawing.Point(3, 32);
            this.rateTextBox.Name = "Rate";
            this.rateTextBox.Size = new System.Drawing.Size(353, 29);
            this.rateTextBox.TabIndex = 2;
            this.rateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // promptLabel
            // 
            this.promptLabel.AutoSize = true;
            this.promptLabel.Font = new System.Drawing.Font("Tahoma", 10.2F);
            this.promptLabel.Location = new System.Drawing.Point(6, 11);
            this.promptLabel.Name = "label1";
            this.promptLabel.Size = new System.Drawing.Size(73, 17);
            this.promptLabel.TabIndex = 1;
            this.promptLabel.Text = "Set {0} to:";
            // 
            // Keypad
            // 
            this.Keypad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Keypad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Keypad.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Keypad.Location = new System.Drawing.Point(3, 66);
            this.Keypad.Margin = new System.Windows.Forms.Padding(4);
            this.Keypad.Name = "Keypad";
            this.Keypad.Size = new System.Drawing.Size(355, 233);
            this.Keypad.TabIndex = 0;
            this.Keypad.KeyPressed += new System.EventHandler<KeypadEventArgs>(this.OnKeypadKeyPressed);
            // 
            // RateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.rateTextBox);
            this.Controls.Add(this.Keypad);
            this.Name = "RateEdit";
            this.Size = new System.Drawing.Size(360, 306);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
