/*
 * Shows a connection failure message and a suggestion, and records which of two buttons the user
 * pressed. The constructor's reason picks one of two modes: Visibility.Hidden wraps the message in
 * the error-connecting text and keeps the Retry/Cancel labels, while any other reason shows the
 * message as given with Reconnect/Disconnect labels. Each click handler stores one of four Unit
 * values in Result, chosen by mode and button, then calls DialogHost.Dismiss, so the caller reads
 * Result after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex;
using WelmeBex.Resources;
using App;
using App.Localization;
using Forms2;
using Strings = WelmeBex.Resources.General.Strings;

namespace Dashboard
{
    /// <summary>
    /// This class prompts the user with a retry message to re-attempt a failure.
    /// </summary>
    public class ConnectionErrorDialog : UserControl, IHasDisplayOptions, IApplyResources
    {
        #region Member Variable(s)
        /// <summary>
        /// Fixed by the constructor and read by TitleText and both click handlers to choose the
        /// mode.
        /// </summary>
        Visibility reason;
        /// <summary>
        /// Holds its default value until one of the click handlers assigns it.
        /// </summary>
        Unit buttonChosen;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
        private System.Windows.Forms.Label information;
        private System.Windows.Forms.Label suggestionLabel;
        private System.Windows.Forms.TableLayoutPanel mainPanel;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button retryButton;
        private System.Windows.Forms.Button disconnectButton;
        #endregion

        public ConnectionErrorDialog(Visibility reason, string message, string message2, string retryButtonText)
            : base()
        {
            // Must run first because every later line writes to labels and buttons created here.
            this.InitializeComponent();

            // Apply the localized button texts.
            ApplyResourceStrings();

            this.reason = reason;

            // Establish the message text based on the given failure reason.
            if (this.reason == Visibility.Hidden)
                this.information.Text = String.Format(PayloadLoader.MessageFormat(), Strings.ConnectionErrorMessage, Environment.NewLine, message);
            else
            {
                // These labels overwrite the Retry/Cancel texts set just above by
                // ApplyResourceStrings, so that call has to stay before this branch.
                this.information.Text = message;
                this.retryButton.Text = Strings.ReconnectText;
                this.disconnectButton.Text = Strings.DisconnectText;
            }
            
            // Built the same way in both modes, from message2.
            this.suggestionLabel.Text = String.Format(
                PayloadLoader.MessageFormat(), Strings.PleaseTryTheFollowingMessage, Environment.NewLine, message2);
        }

        #region Interface - Properties
        /// <summary>
        /// Assigned only by the two click handlers.
        /// </summary>
        public Unit Result
        {
            get { return this.buttonChosen; }
            private set { this.buttonChosen = value; }
        }
        #endregion


        #region IApplyResources Members
        /// <summary>
        /// Sets Retry/Cancel whatever the reason, so calling it again after construction also
        /// replaces the Reconnect/Disconnect labels.
        /// </summary>
        public void ApplyResourceStrings()
        {
            this.retryButton.Text = Strings.RetryText;
            this.disconnectButton.Text = Strings.CancelText;
        }
        #endregion

        #region IHasDisplayOptions Members
        /// <summary>
        /// Get the page's title text.
        /// </summary>
        public string TitleText
        {
            get
            {
                if (this.reason == Visibility.Hidden)
                    return Strings.ErrorConnectingCaption;
                return Strings.CommunicationErrorCaption;
            }
        }
        /// <summary>
        /// Get the page's icon.
        /// </summary>
        public Icon Icon { get { return Images.IconImage059; } }
        #endregion

        #region Private Method(s)
        /// <summary>
        /// Hidden mode gives Imperial and any other reason gives Percent.
        /// </summary>
        private void retryButton_Click(object sender, System.EventArgs e)
        {
            if (this.reason == Visibility.Hidden)
                this.Result = Unit.Imperial;
            else
                this.Result = Unit.Percent;

            DialogHost.Dismiss(this);
        }
        /// <summary>
        /// Hidden mode gives Metric and any other reason gives Pixel.
        /// </summary>
        private void disconnectButton_Click(object sender, System.EventArgs e)
        {
            if (this.reason == Visibility.Hidden)
                this.Result = Unit.Metric;
            else
                this.Result = Unit.Pixel;

            DialogHost.Dismiss(this);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Method(s)
        /// <summary>
        /// The outer table fills the control, with the message area on top and a 49-pixel button
        /// row below. The inner table gives the bold message 92 pixels and the suggestion the rest.
        /// The designer's "Retry"/"Disconnect" texts are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.information = new System.Windows.Forms.Label();
            this.suggestionLabel = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.retryButton = new System.Windows.Forms.Button();
            this.disconnectButton = new System.Windows.Forms.Button();
            this.topLayoutPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topLayoutPanel
            // 
            this.topLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.topLayoutPanel.ColumnCount = 1;
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topLayoutPanel.Controls.Add(this.information, 0, 0);
            this.topLayoutPanel.Controls.Add(this.suggestionLabel, 0, 1);
            this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.topLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 2;
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topLayoutPanel.Size = new System.Drawing.Size(597, 250);
            this.topLayoutPanel.TabIndex = 0;
            // 
            // information
            // 
            this.information.AutoSize = true;
            this.information.BackColor = System.Drawing.Color.White;
            this.information.Dock = System.Windows.Forms.DockStyle.Fill;
            this.information.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.information.Location = new System.Drawing.Point(1, 1);
            this.information.Margin = new System.Windows.Forms.Padding(0);
            this.information.Name = "information";
            this.information.Size = new System.Drawing.Size(595, 92);
            this.information.TabIndex = 0;
            this.information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // suggestionLabel
            // 
            this.suggestionLabel.AutoSize = true;
            this.suggestionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.suggestionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
            this.suggestionLabel.Location = new System.Drawing.Point(21, 106);
            this.suggestionLabel.Margin = new System.Windows.Forms.Padding(20, 12, 20, 2);
            this.suggestionLabel.Name = "suggestionLabel";
            this.suggestionLabel.Size = new System.Drawing.Size(555, 141);
            this.suggestionLabel.TabIndex = 1;
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Controls.Add(this.topLayoutPanel, 0, 0);
            this.mainPanel.Controls.Add(this.buttonPanel, 0, 1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 2;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.mainPanel.Size = new System.Drawing.Size(597, 299);
            this.mainPanel.TabIndex = 1;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.retryButton);
            this.buttonPanel.Controls.Add(this.disconnectButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new System.Drawing.Point(0, 250);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(597, 49);
            this.buttonPanel.TabIndex = 1;
            // 
            // retryButton
            // 
            this.retryButton.Location = new System.Drawing.Point(351, 5);
            this.retryButton.Margin = new System.Windows.Forms.Padding(4);
            this.retryButton.Name = "retryButton";
            this.retryButton.Size = new System.Drawing.Size(116, 41);
            this.retryButton.TabIndex = 1;
            this.retryButton.Text = "Retry";
            this.retryButton.UseVisualStyleBackColor = true;
            this.retryButton.Click += new System.EventHandler(this.retryButton_Click);
            // 
            // disconnectButton
            // 
            this.disconnectButton.Location = new System.Drawing.Point(475, 5);
            this.disconnectButton.Margin = new System.Windows.Forms.Padding(4);
            this.disconnectButton.Name = "disconnectButton";
            this.disconnectButton.Size = new System.Drawing.Size(116, 41);
            this.disconnectButton.TabIndex = 0;
            this.disconnectButton.Text = "Disconnect";
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);
            // 
            // FailureRetry20146UserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FailureRetry20146UserControl";
            this.Size = new System.Drawing.Size(597, 299);
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
