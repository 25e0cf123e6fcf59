namespace Dashboard
{
    partial class ItemListPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.mCategoryLabel = new System.Windows.Forms.Label();
            this.mCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.mManufacturerLabel = new System.Windows.Forms.Label();
            this.mManufacturerComboBox = new System.Windows.Forms.ComboBox();
            this.mOBD2MessagesListView = new System.Windows.Forms.ListView();
            this.mNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mCategoryColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mManufacturerColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mHexCodeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mOBD2MessagesListView, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(483, 244);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.mCategoryLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.mCategoryComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.mManufacturerLabel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.mManufacturerComboBox, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(477, 26);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // mCategoryLabel
            // 
            this.mCategoryLabel.AutoSize = true;
            this.mCategoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCategoryLabel.Location = new System.Drawing.Point(3, 0);
            this.mCategoryLabel.Name = "mCategoryLabel";
            this.mCategoryLabel.Size = new System.Drawing.Size(49, 26);
            this.mCategoryLabel.TabIndex = 2;
            this.mCategoryLabel.Text = "Category:";
            this.mCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCategoryComboBox
            // 
            this.mCategoryComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCategoryComboBox.FormattingEnabled = true;
            this.mCategoryComboBox.Location = new System.Drawing.Point(58, 3);
            this.mCategoryComboBox.Name = "mCategoryComboBox";
            this.mCategoryComboBox.Size = new System.Drawing.Size(167, 21);
            this.mCategoryComboBox.TabIndex = 3;
            // 
            // mManufacturerLabel
            // 
            this.mManufacturerLabel.AutoSize = true;
            this.mManufacturerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mManufacturerLabel.Location = new System.Drawing.Point(231, 0);
            this.mManufacturerLabel.Name = "mManufacturerLabel";
            this.mManufacturerLabel.Size = new System.Drawing.Size(70, 26);
            this.mManufacturerLabel.TabIndex = 4;
            this.mManufacturerLabel.Text = "Manufacturer:";
            this.mManufacturerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mManufacturerComboBox
            // 
            this.mManufacturerComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mManufacturerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mManufacturerComboBox.FormattingEnabled = true;
            this.mManufacturerComboBox.Location = new System.Drawing.Point(307, 3);
            this.mManufacturerComboBox.Name = "mManufacturerComboBox";
            this.mManufacturerComboBox.Size = new System.Drawing.Size(167, 21);
            this.mManufacturerComboBox.TabIndex = 5;
            // 
            // mOBD2MessagesListView
            // 
            this.mOBD2MessagesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumnHeader,
            this.mCategoryColumnHeader,
            this.mManufacturerColumnHeader,
            this.mHexCodeColumnHeader});
            this.mOBD2MessagesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mOBD2MessagesListView.FullRowSelect = true;
            this.mOBD2MessagesListView.GridLines = true;
            this.mOBD2MessagesListView.HideSelection = false;
            this.mOBD2MessagesListView.Location = new System.Drawing.Point(3, 35);
            this.mOBD2MessagesListView.MultiSelect = false;
            this.mOBD2MessagesListView.Name = "mOBD2MessagesListView";
            this.mOBD2MessagesListView.Size = new System.Drawing.Size(477, 206);
            this.mOBD2MessagesListView.TabIndex = 2;
            this.mOBD2MessagesListView.UseCompatibleStateImageBehavior = false;
            this.mOBD2MessagesListView.View = System.Windows.Forms.View.Details;
            // 
            // mNameColumnHeader
            // 
            this.mNameColumnHeader.Text = "Name";
            this.mNameColumnHeader.Width = 154;
            // 
            // mCategoryColumnHeader
            // 
            this.mCategoryColumnHeader.Text = "Category";
            this.mCategoryColumnHeader.Width = 118;
            // 
            // mManufacturerColumnHeader
            // 
            this.mManufacturerColumnHeader.Text = "Manufacturer";
            this.mManufacturerColumnHeader.Width = 131;
            // 
            // mHexCodeColumnHeader
            // 
            this.mHexCodeColumnHeader.Text = "Hex Code";
            this.mHexCodeColumnHeader.Width = 70;
            // 
            // OBD2MessageSelectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "OBD2MessageSelectionPanel";
            this.Size = new System.Drawing.Size(483, 244);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label mCategoryLabel;
        private System.Windows.Forms.ComboBox mCategoryComboBox;
        private System.Windows.Forms.ListView mOBD2MessagesListView;
        private System.Windows.Forms.ColumnHeader mManufacturerColumnHeader;
        private System.Windows.Forms.ColumnHeader mHexCodeColumnHeader;
        private System.Windows.Forms.Label mManufacturerLabel;
        private System.Windows.Forms.ComboBox mManufacturerComboBox;
        private System.Windows.Forms.ColumnHeader mCategoryColumnHeader;
        private System.Windows.Forms.ColumnHeader mNameColumnHeader;
    }
}
