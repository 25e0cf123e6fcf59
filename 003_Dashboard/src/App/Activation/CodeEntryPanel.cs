/*
 * Collects four text boxes into a Customer and tracks whether enough of them are filled in. Every
 * TextChanged handler runs one shared check. That check requires the first two boxes to be
 * non-blank and the fourth to hold exactly sixteen word characters; the third box plays no part.
 * When the outcome flips, the cached flag is updated and RaiseValueChanged fires, and IsBusy
 * reports that flag. The IsUnlocked property joins the first two boxes into one name on read and
 * splits a name back into them on write.
 */
using Licensing;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace App.Activation
{
    /// <summary>
    /// Represents a panel that allows the user to enter their name, company and email address
    /// </summary>
    internal class CodeEntryPanel : ActivationPanelBase
    {
        /// <summary>
        /// Cached result of the last completeness check. It is compared before raising
        /// ValueChanged, so listeners are notified only when the result changes.
        /// </summary>
        private bool _complete;

        #region WizardDesignerGenerated

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel headerLayout;
        private Label codeLabel;
        private Label deliveryLabel;
        private Label companyLabel;
        private Label emailLabel;
        private TextBox codeText;
        private TextBox deliveryText;
        private TextBox companyText;
        private TextBox emailText;
        private TextBox instructions;
        #endregion

        public CodeEntryPanel()
        {
            InitializeComponent();
        }

        /// <inheritdoc/>
        internal override bool IsBusy
        {
            get { return _complete; }
        }

        /// <summary>
        /// Gets or sets the customer information entered in the panel
        /// </summary>
        internal new Customer IsUnlocked
        {
            get
            {
                // The first two boxes are joined with a single space even when one is empty, e.g.
                // "Ann" and "" give "Ann ".
                return new Customer
                {
                    Name = string.Format("{0} {1}", codeText.Text, deliveryText.Text),
                    Company = companyText.Text,
                    Email = emailText.Text
                };
            }
            set
            {
                // A null value leaves all four boxes untouched.
                if (value != null)
                {
                    // Only the first two space-separated parts are used. For example, "Ann Lee
                    // Smith" fills the boxes with "Ann" and "Lee" and drops "Smith". A single word
                    // leaves the second box unchanged.
                    string[] names = value.Name.Split(new char[] { ' ' });
                    codeText.Text = names[0];
                    if (names.Length > 1)
                    {
                        deliveryText.Text = names[1];
                    }
                    companyText.Text = value.Company;
                    emailText.Text = value.Email;
                }
            }
        }

        /// <summary>
        /// Invoked when any of the input boxes has changed
        /// </summary>
        private void AuthorizeTabResetLoadPage_InputChanged()
        {
            // The company box is not checked, so typing there never changes the result, though its
            // handler still runs this method.
            bool isComplete = !string.IsNullOrWhiteSpace(codeText.Text)
                && !string.IsNullOrWhiteSpace(deliveryText.Text)
                && IsResetCodeValid();
            // Comparing with the cached flag avoids raising ValueChanged on keystrokes that leave
            // completeness unchanged.
            if (isComplete != _complete)
            {
                _complete = isComplete;
                RaiseValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Determines whether the value in the email text field is valid
        /// </summary>
        /// <returns></returns>
        private bool IsResetCodeValid()
        {
            string code = emailText.Text;
            // The anchored pattern needs exactly sixteen letters, digits or underscores, with no
            // dashes or spaces. For example, fifteen characters or a value containing a hyphen
            // fails.
            return !string.IsNullOrWhiteSpace(code) && Regex.IsMatch(code, @"^\w{16}$");
        }

        /// <summary>
        /// Invoked when the TextChanged event is fired on the code text box
        /// </summary>
        private void codeText_TextChanged(object sender, EventArgs e)
        {
            AuthorizeTabResetLoadPage_InputChanged();
        }

        /// <summary>
        /// Invoked when the TextChanged event is fired on the delivery text box
        /// </summary>
        private void deliveryText_TextChanged(object sender, EventArgs e)
        {
            AuthorizeTabResetLoadPage_InputChanged();
        }

        /// <summary>
        /// Invoked when the TextChanged event is fired on the company text box
        /// </summary>
        private void companyText_TextChanged(object sender, EventArgs e)
        {
            AuthorizeTabResetLoadPage_InputChanged();
        }

        /// <summary>
        /// Invoked when the TextChanged event is fired on the email text box
        /// </summary>
        private void emailText_TextChanged(object sender, EventArgs e)
        {
            AuthorizeTabResetLoadPage_InputChanged();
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
        /// Lays out a 60-pixel instruction row spanning both columns, four 25-pixel field rows and
        /// a stretching last row. The TextChanged handlers are attached here, so no check runs
        /// before this call.
        /// </summary>
        private void InitializeComponent()
        {
            headerLayout = new TableLayoutPanel();
            codeLabel = new Label();
            deliveryLabel = new Label();
            companyLabel = new Label();
            emailLabel = new Label();
            codeText = new TextBox();
            deliveryText = new TextBox();
            companyText = new TextBox();
            emailText = new TextBox();
            instructions = new TextBox();
            this.headerLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerLayout
            // 
            this.headerLayout.ColumnCount = 2;
            this.headerLayout.ColumnStyles.Add(new ColumnStyle());
            this.headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.headerLayout.Controls.Add(this.codeLabel, 0, 1);
            this.headerLayout.Controls.Add(this.deliveryLabel, 0, 2);
            this.headerLayout.Controls.Add(this.companyLabel, 0, 3);
            this.headerLayout.Controls.Add(this.emailLabel, 0, 4);
            this.headerLayout.Controls.Add(this.codeText, 1, 1);
            this.headerLayout.Controls.Add(this.deliveryText, 1, 2);
            this.headerLayout.Controls.Add(this.companyText, 1, 3);
            this.headerLayout.Controls.Add(this.emailText, 1, 4);
            this.headerLayout.Controls.Add(this.instructions, 0, 0);
            this.headerLayout.Dock = DockStyle.Fill;
            this.headerLayout.Location = new System.Drawing.Point(0, 0);
            this.headerLayout.Name = "headerLayout";
            this.headerLayout.Padding = new Padding(10, 14, 20, 10);
            this.headerLayout.RowCount = 6;
            this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.headerLayout.Size = new System.Drawing.Size(523, 235);
            this.headerLayout.TabIndex = 0;
            // 
            // codeLabel
            // 
            this.codeLabel.AutoSize = true;
            this.codeLabel.Dock = DockStyle.Right;
            this.codeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.codeLabel.Location = new System.Drawing.Point(13, 74);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(67, 25);
            this.codeLabel.TabIndex = 0;
            this.codeLabel.Text = "5G";
            this.codeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deliveryLabel
            // 
            this.deliveryLabel.AutoSize = true;
            this.deliveryLabel.Dock = DockStyle.Right;
            this.deliveryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.deliveryLabel.Location = new System.Drawing.Point(13, 99);
            this.deliveryLabel.Name = "deliveryLabel";
            this.deliveryLabel.Size = new System.Drawing.Size(67, 25);
            this.deliveryLabel.TabIndex = 1;
            this.deliveryLabel.Text = "MP";
            this.deliveryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // companyLabel
            // 
            this.companyLabel.AutoSize = true;
            this.companyLabel.Dock = DockStyle.Right;
            this.companyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.companyLabel.Location = new System.Drawing.Point(22, 124);
            this.companyLabel.Name = PayloadLoader.ReadText63120Len24();
            this.companyLabel.Size = new System.Drawing.Size(58, 25);
            this.companyLabel.TabIndex = 2;
            this.companyLabel.Text = PayloadLoader.ReadText31518Len14();
            this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Dock = DockStyle.Right;
            this.emailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.emailLabel.Location = new System.Drawing.Point(43, 149);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(37, 25);
            this.emailLabel.TabIndex = 3;
            this.emailLabel.Text = PayloadLoader.ReadText54996Len10();
            this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // codeText
            // 
            this.codeText.Dock = DockStyle.Fill;
            this.codeText.Location = new System.Drawing.Point(86, 77);
            this.codeText.Name = "codeText";
            this.codeText.Size = new System.Drawing.Size(414, 20);
            this.codeText.TabIndex = 4;
            this.codeText.TextChanged += new System.EventHandler(this.codeText_TextChanged);
            // 
            // deliveryText
            // 
            this.deliveryText.Dock = DockStyle.Fill;
            this.deliveryText.Location = new System.Drawing.Point(86, 102);
            this.deliveryText.Name = "deliveryText";
            this.deliveryText.Size = new System.Drawing.Size(414, 20);
            this.deliveryText.TabIndex = 5;
            this.deliveryText.TextChanged += new System.EventHandler(this.deliveryText_TextChanged);
            // 
            // companyText
            // 
            this.companyText.Dock = DockStyle.Fill;
            this.companyText.Location = new System.Drawing.Point(86, 127);
            this.companyText.Name = "companyText";
            this.companyText.Size = new System.Drawing.Size(414, 20);
            this.companyText.TabIndex = 6;
            this.companyText.TextChanged += new System.EventHandler(this.companyText_TextChanged);
            // 
            // emailText
            // 
            this.emailText.Dock = DockStyle.Fill;
            this.emailText.Location = new System.Drawing.Point(86, 152);
            this.emailText.Name = "emailText";
            this.emailText.Size = new System.Drawing.Size(414, 20);
            this.emailText.TabIndex = 7;
            this.emailText.TextChanged += new System.EventHandler(this.emailText_TextChanged);
            // 
            // instructions
            // 
            this.instructions.BackColor = System.Drawing.SystemColors.Control;
            this.instructions.BorderStyle = BorderStyle.None;
            this.headerLayout.SetColumnSpan(this.instructions, 2);
            this.instructions.Dock = DockStyle.Fill;
            this.instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.instructions.Location = new System.Drawing.Point(13, 17);
            this.instructions.Multiline = true;
            this.instructions.Name = "instructions";
            this.instructions.ReadOnly = true;
            this.instructions.Size = new System.Drawing.Size(487, 54);
            this.instructions.TabIndex = 8;
            this.instructions.TabStop = false;
            this.instructions.Text = "Enter your activation code and delivery code in the text boxes below. TAB Licenses are limited to 20 resets.";
            // 
            // CodeEntryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.headerLayout);
            this.Name = "AuthorizeTabResetPage";
            this.Size = new System.Drawing.Size(523, 235);
            this.headerLayout.ResumeLayout(false);
            this.headerLayout.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
