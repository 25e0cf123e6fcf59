/*
 * Shows the outcome of a single activation-code request in a wizard panel. BeginRetrieval marks
 * the panel busy, replaces the title with a progress caption, clears the options area and posts
 * the request through ApiClient.IsTrial. The continuation, OnLicensingRequestCompleted, hops back
 * to the UI thread through the dispatcher. There it adds a read-only text box holding either the
 * error message or the instructions and returned value, shows the code row on success, and finally
 * clears the busy flag. Busy changes are announced with RaiseStatusChanged and code changes with
 * RaiseValueChanged.
 */
using Api;
using Licensing;
using WelmeBex.Resources.General;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App.Activation
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// Represents a panel that retrieves a new activation code and displays the result
    /// </summary>
    internal class ActivationResultPanel : ActivationPanelBase
    {
        /// <summary>
        /// True only while a request is in flight. It is set in BeginRetrieval, cleared in the
        /// completion's finally block, and reported through IsBusy.
        /// </summary>
        private bool _complete;
        /// <summary>
        /// Set once a request succeeds and never cleared in this class; reported through
        /// IsLicensed.
        /// </summary>
        private bool _canReset;
        /// <summary>
        /// Holds the code from the last successful request, or null after a failure. A non-empty
        /// value turns BeginRetrieval into a no-op.
        /// </summary>
        private string _activationCode;

        #region WizardDesignerGenerated

        private System.ComponentModel.IContainer components;
        private Label title;
        private Panel options;
        private Label activationCodeLabel;
        private TableLayoutPanel optionsLayout;
        private TextBox activationCodeText;
        private TableLayoutPanel contealLayout;
        #endregion

        public ActivationResultPanel()
        {
            InitializeComponent();

            // The code row stays hidden until a request succeeds, so an empty code box is not
            // shown beforehand.
            optionsLayout.Visible = false;
        }

        /// <inheritdoc/>
        internal override bool IsBusy
        {
            get { return _complete; }
        }

        /// <inheritdoc/>
        internal override bool IsUnlocked
        {
            // Depends only on the stored code, so it follows each update the completion handler
            // makes to ActivationCode.
            get { return ProductKeyFormat.IsValidLongKey(ActivationCode); }
        }

        /// <inheritdoc/>
        internal override bool IsLicensed
        {
            get { return _canReset; }
        }

        /// <summary>
        /// Gets the retrieved activation code
        /// </summary>
        internal string ActivationCode
        {
            get { return _activationCode; }
            private set
            {
                _activationCode = value;
            }
        }

        /// <summary>
        /// Requests a new activation code for the specified values and customer and populates the
        /// panel with the result
        /// </summary>
        /// <param name="emailAddress">First value sent with the request</param>
        /// <param name="licensingCode">Second value sent with the request</param>
        /// <param name="customer">Customer information</param>
        internal void BeginRetrieval(string emailAddress, string licensingCode, Customer customer)
        {
            // Only one code is retrieved per panel: once a code is stored, repeated calls return
            // without sending another request. A failure stores null, so a retry is allowed.
            if (!string.IsNullOrEmpty(ActivationCode))
                return;

            // Busy is raised before the request is sent, so listeners see the change ahead of any
            // completion.
            _complete = true;
            RaiseStatusChanged(EventArgs.Empty);

            title.Text = Strings.RetrievingDeliveryCodesCaption;
            // Each completion adds a new result box, so clearing here keeps boxes from piling up
            // across retries.
            options.Controls.Clear();

            // ContinueWith without options runs the handler whatever the task's outcome, so the
            // handler itself checks for a fault.
            ApiClient.IsTrial.PostFallbackAsync(emailAddress, licensingCode, customer)
                .ContinueWith(OnLicensingRequestCompleted);
        }

        /// <summary>
        /// Invoked when the request for a new activation code has completed in a background thread.
        /// </summary>
        /// <param name="task">The task holding the retrieved <see cref="FeatureRecord"/></param>
        private void OnLicensingRequestCompleted(Task<FeatureRecord> task)
        {
            // Every control update below goes through the UI dispatcher because the continuation
            // is not guaranteed to run on the UI thread.
            Dispatch.UiDispatcher.InvokeOnUi(this, new MethodInvoker(() =>
            {
                TextBox textBox = null;
                try
                {
                    textBox = new TextBox
                    {
                        Multiline = true,
                        BackColor = System.Drawing.SystemColors.Control,
                        BorderStyle = BorderStyle.None,
                        Dock = DockStyle.Fill,
                        TextAlign = HorizontalAlignment.Left,
                        ReadOnly = true,
                        TabStop = false
                    };
                    // Keeps the default font family but fixes the size at 9 points.
                    textBox.Font = new System.Drawing.Font(textBox.Font.FontFamily, 9);
                    options.Controls.Add(textBox);

                    if (task.IsFaulted)
                    {
                        title.Text = Strings.FailedToRetrieveNewActivationCodeText;

                        // A faulted task wraps the real error in an AggregateException, so its
                        // first inner exception is the one reported.
                        var e = task.Exception.InnerException;
                        var wse = e as ActivationException;
                        if (wse != null)
                        {
                            // For an ActivationException the nested cause's message is preferred,
                            // falling back to the exception's own message when there is no inner
                            // one.
                            textBox.Text = (wse.InnerException ?? wse).Message;
                        }
                        else
                            textBox.Text = e.Message;

                        // On failure the code row is hidden and the stored code cleared, so
                        // BeginRetrieval accepts a new attempt.
                        optionsLayout.Visible = false;
                        ActivationCode = null;

                        RaiseValueChanged(EventArgs.Empty);
                    }
                    else
                    {
                        var result = task.Result;
                        title.Text = Strings.ActivationCodeRetrievalSucceededCaption;
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(Strings.ContactResetCompletionInstructionsText);
                        sb.AppendLine();
                        // The returned Value is added only when non-empty. For example, a null
                        // Value leaves just the instructions followed by one blank line.
                        if (!string.IsNullOrEmpty(result.Value))
                        {
                            sb.AppendLine(result.Value);
                            sb.AppendLine();
                        }
                        textBox.Text = sb.ToString();

                        activationCodeText.Text = result.Name;
                        optionsLayout.Visible = true;

                        // Storing the returned Name feeds IsUnlocked and also blocks further
                        // requests through the guard in BeginRetrieval.
                        ActivationCode = result.Name;
                        _canReset = true;

                        RaiseValueChanged(EventArgs.Empty);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while building the result, including one from reading
                    // task.Result, changes the title. The message appears in the result box only
                    // if that box was already created.
                    title.Text = Strings.UnexpectedErrorOccurredText;
                    if (textBox != null)
                        textBox.Text = ex.Message;
                }
                finally
                {
                    // Runs on every path, so the panel never stays reported as busy after a
                    // completion.
                    _complete = false;
                    RaiseStatusChanged(EventArgs.Empty);
                }
            }));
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
        /// Builds three rows: a fixed 45-pixel title row, a stretching options row that receives
        /// the result box, and a fixed 60-pixel row holding the code label and read-only code box.
        /// </summary>
        private void InitializeComponent()
        {
            title = new Label();
            options = new Panel();
            optionsLayout = new TableLayoutPanel();
            activationCodeLabel = new Label();
            activationCodeText = new TextBox();
            contealLayout = new TableLayoutPanel();
            optionsLayout.SuspendLayout();
            contealLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Dock = DockStyle.Fill;
            this.title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.title.Location = new System.Drawing.Point(21, 18);
            this.title.Margin = new Padding(3, 0, 3, 3);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(620, 42);
            this.title.TabIndex = 0;
            this.title.Text = "Requesting key code retrieval...";
            // 
            // options
            // 
            this.options.AutoSize = true;
            this.options.Dock = DockStyle.Fill;
            this.options.Location = new System.Drawing.Point(21, 66);
            this.options.MinimumSize = new System.Drawing.Size(600, 150);
            this.options.Name = "options";
            this.options.Padding = new Padding(3);
            this.options.Size = new System.Drawing.Size(620, 173);
            this.options.TabIndex = 1;
            // 
            // activationCodeLayout
            // 
            this.optionsLayout.ColumnCount = 2;
            this.optionsLayout.ColumnStyles.Add(new ColumnStyle());
            this.optionsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.optionsLayout.Controls.Add(this.activationCodeLabel, 0, 0);
            this.optionsLayout.Controls.Add(this.activationCodeText, 1, 0);
            this.optionsLayout.Dock = DockStyle.Top;
            this.optionsLayout.Location = new System.Drawing.Point(21, 245);
            this.optionsLayout.Name = "activationCodeLayout";
            this.optionsLayout.RowCount = 1;
            this.optionsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.optionsLayout.Size = new System.Drawing.Size(620, 27);
            this.optionsLayout.TabIndex = 3;
            // 
            // activationCodeLabel
            // 
            this.activationCodeLabel.AutoSize = true;
            this.activationCodeLabel.Dock = DockStyle.Fill;
            this.activationCodeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.activationCodeLabel.Location = new System.Drawing.Point(3, 0);
            this.activationCodeLabel.Name = "activationCodeLabel";
            this.activationCodeLabel.Size = new System.Drawing.Size(97, 27);
            this.activationCodeLabel.TabIndex = 2;
            this.activationCodeLabel.Text = "Activation code:";
            this.activationCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // activationCodeText
            // 
            this.activationCodeText.Dock = DockStyle.Left;
            this.activationCodeText.Location = new System.Drawing.Point(106, 3);
            this.activationCodeText.Name = "activationCodeText";
            this.activationCodeText.ReadOnly = true;
            this.activationCodeText.Size = new System.Drawing.Size(254, 20);
            this.activationCodeText.TabIndex = 3;
            // 
            // contealLayout
            // 
            this.contealLayout.ColumnCount = 1;
            this.contealLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.contealLayout.Controls.Add(this.optionsLayout, 0, 2);
            this.contealLayout.Controls.Add(this.options, 0, 1);
            this.contealLayout.Controls.Add(this.title, 0, 0);
            this.contealLayout.Dock = DockStyle.Fill;
            this.contealLayout.Location = new System.Drawing.Point(0, 0);
            this.contealLayout.Name = "headerLayout";
            this.contealLayout.Padding = new Padding(18);
            this.contealLayout.RowCount = 3;
            this.contealLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.contealLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.contealLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.contealLayout.Size = new System.Drawing.Size(662, 320);
            this.contealLayout.TabIndex = 4;
            // 
            // ActivationResultPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.contealLayout);
            this.Name = "RequestTabResetPage";
            this.Size = new System.Drawing.Size(662, 320);
            this.optionsLayout.ResumeLayout(false);
            this.optionsLayout.PerformLayout();
            this.contealLayout.ResumeLayout(false);
            this.contealLayout.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
