namespace Dashboard { partial class StandardOptionsPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonEdit = new System.Windows.Forms.RadioButton();
            this.radioButtonRemove = new System.Windows.Forms.RadioButton();
            this.radioButtonNew = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.radioButtonEdit);
            this.flowLayoutPanel.Controls.Add(this.radioButtonRemove);
            this.flowLayoutPanel.Controls.Add(this.radioButtonNew);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.flowLayoutPanel.Size = new System.Drawing.Size(305, 103);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // radioButtonEdit
            // 
            this.radioButtonEdit.AutoSize = true;
            this.radioButtonEdit.Checked = true;
            this.radioButtonEdit.Location = new System.Drawing.Point(6, 9);
            this.radioButtonEdit.Name = "radioButtonEdit";
            this.radioButtonEdit.Size = new System.Drawing.Size(89, 17);
            this.radioButtonEdit.TabIndex = 0;
            this.radioButtonEdit.TabStop = true;
            this.radioButtonEdit.Text = "Edit Series:{0}";
            this.radioButtonEdit.UseVisualStyleBackColor = true;
            // 
            // radioButtonRemove
            // 
            this.radioButtonRemove.AutoSize = true;
            this.radioButtonRemove.Location = new System.Drawing.Point(6, 32);
            this.radioButtonRemove.Name = "radioButtonRemove";
            this.radioButtonRemove.Size = new System.Drawing.Size(111, 17);
            this.radioButtonRemove.TabIndex = 2;
            this.radioButtonRemove.TabStop = true;
            this.radioButtonRemove.Text = "Remove Series:{0}";
            this.radioButtonRemove.UseVisualStyleBackColor = true;
            // 
            // radioButtonNew
            // 
            this.radioButtonNew.AutoSize = true;
            this.radioButtonNew.Location = new System.Drawing.Point(6, 55);
            this.radioButtonNew.Name = "radioButtonNew";
            this.radioButtonNew.Size = new System.Drawing.Size(127, 17);
            this.radioButtonNew.TabIndex = 1;
            this.radioButtonNew.TabStop = true;
            this.radioButtonNew.Text = "Create New Series:{0}";
            this.radioButtonNew.UseVisualStyleBackColor = true;
            // 
            // GraphDetailsPropertyChangedDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "GraphDetailsPropertyChangedDialog";
            this.Size = new System.Drawing.Size(305, 103);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.RadioButton radioButtonEdit;
        private System.Windows.Forms.RadioButton radioButtonNew;
        private System.Windows.Forms.RadioButton radioButtonRemove;

} }
