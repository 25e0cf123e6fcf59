/*
 * A selectable row showing an ECU's display name beside a count of its supported PIDs, raising
 * Changed when the user toggles its radio button. The constructor builds the controls and loads
 * the resource strings before it formats the display text, because UpdateDisplayText uses the
 * label's current text as its format string. Setting Selected from code sets a flag around the
 * Checked assignment, so changes made by code do not raise Changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using App;
using Core;
using WelmeBex.Resources;

namespace Dashboard
{
    public partial class EcuRadioRow : UserControl, IApplyResources
    {
        private string ecuName;
        private EcuIdentifier ecu;
        private EcuPidInfo pidInfo;
        /// <summary>
        /// True only while the Selected setter assigns Checked; the CheckedChanged handler reads it
        /// to skip raising Changed.
        /// </summary>
        private bool suppressChanged;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private RadioButton ecuRadioButton;
        private Label supportedPidsLabel;

        public EcuRadioRow(EcuIdentifier ecu, string ecuName, EcuPidInfo pidInfo)
        {
            InitializeComponent();
            ApplyResourceStrings();
            this.ecu = ecu;
            this.ecuName = ecuName;
            this.pidInfo = pidInfo;
            // Must run after ApplyResourceStrings, since the label's text is the format that
            // receives the PID count.
            UpdateDisplayText();
        }

        public event EventHandler Changed;

        public EcuIdentifier Ecu
        {
            get { return ecu; }
        }

        public bool Selected
        {
            get { return ecuRadioButton.Checked; }
            set
            {
                suppressChanged = true;
                ecuRadioButton.Checked = value;
                suppressChanged = false;
            }
        }

        public void ApplyResourceStrings()
        {
            ecuRadioButton.Text = WelmeBex.Resources.General.Strings.ECUText;
            supportedPidsLabel.Text = WelmeBex.Resources.General.Strings.SupportedPidsFormatString;
        }

        private void UpdateDisplayText()
        {
            string ecuText = ecu.ToString();
            // A name that equals the identifier's text, either as is or after removing
            // EcuNameSuffix, is wrapped with EcuNameFormat. Any other name is shown unchanged.
            if (ecuName.Equals(ecuText) || ecuName.Replace(PayloadLoader.EcuNameSuffix(), string.Empty).Equals(ecuText))
            {
                ecuRadioButton.Text = string.Format(PayloadLoader.EcuNameFormat(), ecuName);
            }
            else
            {
                ecuRadioButton.Text = ecuName;
            }
            // The label's text is both the format and the result. A second call would therefore
            // format the already formatted text, not the resource string.
            supportedPidsLabel.Text = string.Format(supportedPidsLabel.Text, pidInfo.GetSupportedPidCount());
        }

        protected void OnChanged(EventArgs e)
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void ecuRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressChanged)
            {
                OnChanged(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            ecuRadioButton = new RadioButton();
            supportedPidsLabel = new Label();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45f));
            tableLayoutPanel.Controls.Add(ecuRadioButton, 0, 0);
            tableLayoutPanel.Controls.Add(supportedPidsLabel, 1, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Margin = new Padding(4);
            tableLayoutPanel.Name = PayloadLoader.LayoutPanelName();
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel.Size = new Size(388, 32);
            tableLayoutPanel.TabIndex = 0;
            ecuRadioButton.AutoSize = true;
            ecuRadioButton.Dock = DockStyle.Fill;
            ecuRadioButton.Location = new Point(4, 4);
            ecuRadioButton.Margin = new Padding(4);
            ecuRadioButton.Name = PayloadLoader.EcuRadioButtonName();
            ecuRadioButton.Size = new Size(205, 24);
            ecuRadioButton.TabIndex = 0;
            ecuRadioButton.TabStop = true;
            ecuRadioButton.Text = PayloadLoader.EcuRadioButtonText();
            ecuRadioButton.UseVisualStyleBackColor = true;
            ecuRadioButton.CheckedChanged += new EventHandler(ecuRadioButton_CheckedChanged);
            supportedPidsLabel.AutoSize = true;
            supportedPidsLabel.Dock = DockStyle.Fill;
            supportedPidsLabel.Location = new Point(217, 0);
            supportedPidsLabel.Margin = new Padding(4, 0, 4, 0);
            supportedPidsLabel.Name = PayloadLoader.SupportedPidsLabelName();
            supportedPidsLabel.Size = new Size(167, 32);
            supportedPidsLabel.TabIndex = 1;
            supportedPidsLabel.Text = PayloadLoader.SupportedPidsLabelText();
            supportedPidsLabel.TextAlign = ContentAlignment.MiddleLeft;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(tableLayoutPanel);
            Font = new Font(PayloadLoader.DefaultFontName(), 9.75f);
            Margin = new Padding(4);
            Name = PayloadLoader.EcuRadioRowName();
            Size = new Size(388, 32);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
