namespace PidSelection
{
    partial class DashboardEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_ToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_NewDashboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ConfigureDashboardButton = new System.Windows.Forms.ToolStripButton();
            this.m_DeleteDashboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_clearDashboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_LayoutComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.m_ToolStripContainer.ContentPanel.SuspendLayout();
            this.m_ToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.m_ToolStripContainer.SuspendLayout();
            this.m_ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolStripContainer
            // 
            // 
            // m_ToolStripContainer.ContentPanel
            // 
            this.m_ToolStripContainer.ContentPanel.Controls.Add(this.m_tabControl);
            this.m_ToolStripContainer.ContentPanel.Size = new System.Drawing.Size(622, 324);
            this.m_ToolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.m_ToolStripContainer.Name = "m_ToolStripContainer";
            this.m_ToolStripContainer.Size = new System.Drawing.Size(622, 363);
            this.m_ToolStripContainer.TabIndex = 0;
            // 
            // m_ToolStripContainer.TopToolStripPanel
            // 
            this.m_ToolStripContainer.TopToolStripPanel.Controls.Add(this.m_ToolStrip);
            // 
            // m_tabControl
            // 
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.ItemSize = new System.Drawing.Size(0, 24);
            this.m_tabControl.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl.Multiline = true;
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(622, 324);
            this.m_tabControl.TabIndex = 0;
            this.m_tabControl.SelectedIndexChanged += new System.EventHandler(this.m_tabControl_SelectedIndexChanged);
            // 
            // m_ToolStrip
            // 
            this.m_ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.m_ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_NewDashboardToolStripButton,
            this.toolStripSeparator4,
            this.m_ConfigureDashboardButton,
            this.m_DeleteDashboardToolStripButton,
            this.m_clearDashboardToolStripButton,
            this.toolStripSeparator1,
            this.m_LayoutComboBox});
            this.m_ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ToolStrip.Name = "m_ToolStrip";
            this.m_ToolStrip.Size = new System.Drawing.Size(622, 39);
            this.m_ToolStrip.Stretch = true;
            this.m_ToolStrip.TabIndex = 0;
            // 
            // m_NewDashboardToolStripButton
            // 
            this.m_NewDashboardToolStripButton.Image = global::App.Localization.Images.BitmapImage099;
            this.m_NewDashboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_NewDashboardToolStripButton.Name = "m_NewDashboardToolStripButton";
            this.m_NewDashboardToolStripButton.Size = new System.Drawing.Size(67, 36);
            this.m_NewDashboardToolStripButton.Text = "New";
            this.m_NewDashboardToolStripButton.Click += new System.EventHandler(this.NewDashboardToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // m_ConfigureDashboardButton
            // 
            this.m_ConfigureDashboardButton.Image = global::App.Localization.Images.BitmapImage038;
            this.m_ConfigureDashboardButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ConfigureDashboardButton.Name = "m_ConfigureDashboardButton";
            this.m_ConfigureDashboardButton.Size = new System.Drawing.Size(96, 36);
            this.m_ConfigureDashboardButton.Text = "Configure";
            this.m_ConfigureDashboardButton.Click += new System.EventHandler(this.ConfigureDashboardButton_Click);
            // 
            // m_DeleteDashboardToolStripButton
            // 
            this.m_DeleteDashboardToolStripButton.Image = global::App.Localization.Images.BitmapImage040;
            this.m_DeleteDashboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_DeleteDashboardToolStripButton.Name = "m_DeleteDashboardToolStripButton";
            this.m_DeleteDashboardToolStripButton.Size = new System.Drawing.Size(76, 36);
            this.m_DeleteDashboardToolStripButton.Text = "Delete";
            this.m_DeleteDashboardToolStripButton.Click += new System.EventHandler(this.DeleteDashboardToolStripButton_Click);
            // 
            // m_clearDashboardToolStripButton
            // 
            this.m_clearDashboardToolStripButton.Image = global::App.Localization.Images.BitmapImage036;
            this.m_clearDashboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_clearDashboardToolStripButton.Name = "m_clearDashboardToolStripButton";
            this.m_clearDashboardToolStripButton.Size = new System.Drawing.Size(70, 36);
            this.m_clearDashboardToolStripButton.Text = "Clear";
            this.m_clearDashboardToolStripButton.Click += new System.EventHandler(this.ClearDashboardToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // m_LayoutComboBox
            // 
            this.m_LayoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_LayoutComboBox.Name = "m_LayoutComboBox";
            this.m_LayoutComboBox.Size = new System.Drawing.Size(140, 39);
            this.m_LayoutComboBox.ToolTipText = "Display Value";
            this.m_LayoutComboBox.SelectedIndexChanged += new System.EventHandler(this.LayoutComboBox_SelectedIndexChanged);
            // 
            // DashboardEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ToolStripContainer);
            this.Name = "DashboardPage";
            this.Size = new System.Drawing.Size(622, 363);
            this.m_ToolStripContainer.ContentPanel.ResumeLayout(false);
            this.m_ToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.m_ToolStripContainer.TopToolStripPanel.PerformLayout();
            this.m_ToolStripContainer.ResumeLayout(false);
            this.m_ToolStripContainer.PerformLayout();
            this.m_ToolStrip.ResumeLayout(false);
            this.m_ToolStrip.PerformLayout();
            this.ResumeLayout(false);

         }
        #endregion

        private System.Windows.Forms.ToolStripContainer m_ToolStripContainer;
        private System.Windows.Forms.ToolStrip m_ToolStrip;
        private System.Windows.Forms.TabControl m_tabControl;
        private System.Windows.Forms.ToolStripComboBox m_LayoutComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_NewDashboardToolStripButton;
        private System.Windows.Forms.ToolStripButton m_DeleteDashboardToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton m_ConfigureDashboardButton;
        private System.Windows.Forms.ToolStripButton m_clearDashboardToolStripButton;
    }
}
