using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Registration
{
    public partial class RegistrationDialog
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtonHolder = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCheckForUpdatedInfo = new System.Windows.Forms.Button();
            this.lblRegistrationInstructions = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.flpButtonHolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpButtonHolder, 0, 1);
            this.tlpMain.Controls.Add(this.lblRegistrationInstructions, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpMain.Size = new System.Drawing.Size(473, 256);
            this.tlpMain.TabIndex = 0;
            // 
            // flpButtonHolder
            // 
            this.flpButtonHolder.Controls.Add(this.btnOK);
            this.flpButtonHolder.Controls.Add(this.btnCheckForUpdatedInfo);
            this.flpButtonHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtonHolder.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtonHolder.Location = new System.Drawing.Point(4, 213);
            this.flpButtonHolder.Name = "flpButtonHolder";
            this.flpButtonHolder.Size = new System.Drawing.Size(465, 39);
            this.flpButtonHolder.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(387, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Cancel";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCheckForUpdatedInfo
            // 
            this.btnCheckForUpdatedInfo.Location = new System.Drawing.Point(306, 3);
            this.btnCheckForUpdatedInfo.Name = "btnCheckForUpdatedInfo";
            this.btnCheckForUpdatedInfo.Size = new System.Drawing.Size(75, 30);
            this.btnCheckForUpdatedInfo.TabIndex = 0;
            this.btnCheckForUpdatedInfo.Text = "Refresh";
            this.btnCheckForUpdatedInfo.UseVisualStyleBackColor = true;
            this.btnCheckForUpdatedInfo.Click += new System.EventHandler(this.btnCheckForUpdatedInfo_Click);
            // 
            // lblRegistrationInstructions
            // 
            this.lblRegistrationInstructions.AutoSize = true;
            this.lblRegistrationInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRegistrationInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblRegistrationInstructions.Location = new System.Drawing.Point(4, 1);
            this.lblRegistrationInstructions.Name = "lblRegistrationInstructions";
            this.lblRegistrationInstructions.Padding = new System.Windows.Forms.Padding(20);
            this.lblRegistrationInstructions.Size = new System.Drawing.Size(465, 208);
            this.lblRegistrationInstructions.TabIndex = 1;
            this.lblRegistrationInstructions.Text = "Text";
            // 
            // RegistrationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "UpdateOBDLinkRegistrationControl";
            this.Size = new System.Drawing.Size(473, 256);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpButtonHolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.FlowLayoutPanel flpButtonHolder;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCheckForUpdatedInfo;
        private System.Windows.Forms.Label lblRegistrationInstructions;
    }
}
