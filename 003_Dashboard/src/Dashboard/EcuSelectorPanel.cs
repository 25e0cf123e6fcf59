/*
 * Lists each ECU from a detection result as a radio row, keeps at most one row checked after a
 * user choice, and passes that choice to the detection object. Once the panel loads, a background
 * thread sends a keep-alive through the selection model's communicator every 500 ms. The loop ends
 * when StopPolling clears the flag or a send throws. A throw sets the hosting form's DialogResult
 * to Abort on the UI thread. The rows are built in the constructor, while polling starts only in
 * OnLoad. The always-connect check box writes the inverse of its state into
 * preferences.General.Visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using App;
using App.Localization;
using Core;
using Dispatch;
using Forms2;
using WelmeBex;
using WelmeBex.Resources;

namespace Dashboard
{
    public partial class EcuSelectorPanel : UserControl, IHasDisplayOptions, IApplyResources
    {
        private PreferenceStore preferences;
        private EcuSelectionModel selectionModel;
        private EcuDetectionResult detection;
        /// <summary>
        /// Read by the polling thread on each pass and cleared from outside by StopPolling.
        /// </summary>
        private bool polling;
        private IContainer components;
        private RichTextBox directionsTextBox;
        private Button continueButton;
        private CheckBox alwaysConnectCheckBox;
        private FlowLayoutPanel ecuFlowPanel;

        public EcuSelectorPanel(PreferenceStore preferences, EcuSelectionModel selectionModel, EcuDetectionResult detection)
        {
            polling = true;
            InitializeComponent();
            ApplyResourceStrings();
            this.preferences = preferences;
            this.selectionModel = selectionModel;
            this.detection = detection;
            PopulateEcus();
        }

        public string TitleText
        {
            get { return WelmeBex.Resources.General.Strings.ECUSelectorTitle; }
        }

        public Icon Icon
        {
            get { return Images.IconImage055; }
        }

        public void ApplyResourceStrings()
        {
            directionsTextBox.Text = WelmeBex.Resources.General.Strings.PleaseSelectAnEcuText;
            continueButton.Text = WelmeBex.Resources.General.Strings.ContinueText;
            alwaysConnectCheckBox.Text = WelmeBex.Resources.General.Strings.AlwaysConnectToThisEcuText;
        }

        private void PollConnection()
        {
            try
            {
                // Any exception from a send, on any pass, ends the loop and requests an abort, and
                // then the thread exits.
                while (polling)
                {
                    selectionModel.GetCommunicator().SendKeepAlive(true);
                    Thread.Sleep(500);
                }
            }
            catch
            {
                RequestAbort();
            }
        }

        private void RequestAbort()
        {
            // Called from the polling thread, so the change to the form is passed to the UI thread
            // through UiDispatcher.
            UiDispatcher.InvokeOnUi(this, new MethodInvoker(AbortDialog));
        }

        private void PopulateEcus()
        {
            // The count is the number of entries in the supported-PID collection, which is one per
            // listed ECU.
            directionsTextBox.Text = string.Format(WelmeBex.Resources.General.Strings.ECUPromptDirections, MainForm.AppTitle, detection.GetSupportedPids().Count);
            foreach (KeyValuePair<EcuIdentifier, EcuPidInfo> entry in detection.GetSupportedPids())
            {
                EcuRadioRow row = new EcuRadioRow(entry.Key, detection.GetEcuNames()[entry.Key], entry.Value);
                row.Changed += new EventHandler(EcuRow_Changed);
                ecuFlowPanel.Controls.Add(row);
                ecuFlowPanel.SetFlowBreak(row, true);
                // This goes through the Selected setter, so initial selection raises no Changed
                // and does not call SelectEcu. Each row's button has its own container, so if the
                // selected set holds two keys, both rows start checked.
                row.Selected = detection.GetSelectedEcus().Contains(entry.Key);
            }
        }

        public void StopPolling()
        {
            polling = false;
        }

        private void EcuRow_Changed(object sender, EventArgs e)
        {
            // WinForms clears other radio buttons only among siblings in the same container, and
            // each row's button has its own, so this loop clears them. Clearing goes through
            // Selected and raises no further Changed.
            foreach (Control control in ecuFlowPanel.Controls)
            {
                EcuRadioRow row = control as EcuRadioRow;
                if (row != null && !ReferenceEquals(row, sender))
                {
                    row.Selected = false;
                }
            }
            detection.SelectEcu(((EcuRadioRow)sender).Ecu);
        }

        private void alwaysConnectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box sets Visible to false, and unchecking it sets Visible to true.
            preferences.General.Visible = !alwaysConnectCheckBox.Checked;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // IsBackground lets the process exit even if StopPolling is never called.
            new Thread(new ThreadStart(PollConnection))
            {
                IsBackground = true,
                Name = PayloadLoader.PollingThreadName()
            }.Start();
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
            directionsTextBox = new RichTextBox();
            continueButton = new Button();
            alwaysConnectCheckBox = new CheckBox();
            ecuFlowPanel = new FlowLayoutPanel();
            SuspendLayout();
            directionsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            directionsTextBox.BackColor = Color.WhiteSmoke;
            directionsTextBox.BorderStyle = BorderStyle.None;
            directionsTextBox.Font = new Font(PayloadLoader.DefaultFontName(), 11.25f);
            directionsTextBox.Location = new Point(0, 0);
            directionsTextBox.Margin = new Padding(4, 4, 4, 4);
            directionsTextBox.Name = PayloadLoader.DirectionsTextBoxName();
            directionsTextBox.ReadOnly = true;
            directionsTextBox.Size = new Size(629, 59);
            directionsTextBox.TabIndex = 1;
            directionsTextBox.Text = PayloadLoader.DirectionsText();
            continueButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            continueButton.DialogResult = DialogResult.OK;
            continueButton.Location = new Point(488, 254);
            continueButton.Margin = new Padding(4, 4, 4, 4);
            continueButton.Name = PayloadLoader.ContinueButtonName();
            continueButton.Size = new Size(137, 41);
            continueButton.TabIndex = 2;
            continueButton.Text = PayloadLoader.ContinueButtonText();
            continueButton.UseVisualStyleBackColor = true;
            alwaysConnectCheckBox.AutoSize = true;
            alwaysConnectCheckBox.Font = new Font(PayloadLoader.DefaultFontName(), 11.25f);
            alwaysConnectCheckBox.Location = new Point(16, 254);
            alwaysConnectCheckBox.Margin = new Padding(4, 4, 4, 4);
            alwaysConnectCheckBox.Name = PayloadLoader.AlwaysConnectCheckBoxName();
            alwaysConnectCheckBox.Size = new Size(210, 22);
            alwaysConnectCheckBox.TabIndex = 3;
            alwaysConnectCheckBox.Text = PayloadLoader.AlwaysConnectCheckBoxText();
            alwaysConnectCheckBox.UseVisualStyleBackColor = true;
            alwaysConnectCheckBox.CheckedChanged += new EventHandler(alwaysConnectCheckBox_CheckedChanged);
            ecuFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ecuFlowPanel.AutoScroll = true;
            ecuFlowPanel.BackColor = Color.White;
            ecuFlowPanel.Location = new Point(11, 63);
            ecuFlowPanel.Margin = new Padding(4, 4, 4, 4);
            ecuFlowPanel.Name = PayloadLoader.EcuFlowPanelName();
            ecuFlowPanel.Size = new Size(608, 183);
            ecuFlowPanel.TabIndex = 4;
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            Controls.Add(ecuFlowPanel);
            Controls.Add(alwaysConnectCheckBox);
            Controls.Add(continueButton);
            Controls.Add(directionsTextBox);
            Margin = new Padding(4, 4, 4, 4);
            Name = PayloadLoader.EcuSelectorPanelName();
            Size = new Size(629, 298);
            ResumeLayout(false);
            PerformLayout();
        }

        private void AbortDialog()
        {
            // If the panel is not inside a form, nothing happens. On a form shown modally, setting
            // DialogResult closes it.
            Form form = DialogHost.FindParentForm(this);
            if (form != null)
            {
                form.DialogResult = DialogResult.Abort;
            }
        }
    }
}
