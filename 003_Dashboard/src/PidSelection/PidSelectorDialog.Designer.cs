using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dashboard;
using WelmeBex.Controls.Common;

namespace PidSelection
{
    partial class PidSelectorDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl PIDsTabControl;
        private TabPage PIDPageUserDefined;
        private SearchableListBox UserDefinedPIDsListBox;
        private TabPage PIDPageStandard;
        private SearchableListBox PIDsListBox;
        private TabPage userPidsPage;
        private TabPage pluginTabPage;
        private SearchableListBox pluginListBox;
        private ItemListPanel userPidsPanel;
        private TabPage calculatedTabPage;
        private SearchableListBox calculatedListBox;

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
            this.PIDsTabControl = new System.Windows.Forms.TabControl();
            this.PIDPageStandard = new System.Windows.Forms.TabPage();
            this.PIDsListBox = new WelmeBex.Controls.Common.SearchableListBox();
            this.PIDPageUserDefined = new System.Windows.Forms.TabPage();
            this.UserDefinedPIDsListBox = new WelmeBex.Controls.Common.SearchableListBox();
            this.userPidsPage = new System.Windows.Forms.TabPage();
            this.userPidsPanel = new ItemListPanel();
            this.calculatedTabPage = new System.Windows.Forms.TabPage();
            this.calculatedListBox = new WelmeBex.Controls.Common.SearchableListBox();
            this.pluginTabPage = new System.Windows.Forms.TabPage();
            this.pluginListBox = new WelmeBex.Controls.Common.SearchableListBox();
            this.PIDsTabControl.SuspendLayout();
            this.PIDPageStandard.SuspendLayout();
            this.PIDPageUserDefined.SuspendLayout();
            this.userPidsPage.SuspendLayout();
            this.calculatedTabPage.SuspendLayout();
            this.pluginTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PIDsTabControl
            // 
            this.PIDsTabControl.Controls.Add(this.PIDPageStandard);
            this.PIDsTabControl.Controls.Add(this.PIDPageUserDefined);
            this.PIDsTabControl.Controls.Add(this.userPidsPage);
            this.PIDsTabControl.Controls.Add(this.calculatedTabPage);
            this.PIDsTabControl.Controls.Add(this.pluginTabPage);
            this.PIDsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PIDsTabControl.Location = new System.Drawing.Point(0, 0);
            this.PIDsTabControl.Name = "PIDsTabControl";
            this.PIDsTabControl.SelectedIndex = 0;
            this.PIDsTabControl.Size = new System.Drawing.Size(500, 313);
            this.PIDsTabControl.TabIndex = 1;
            // 
            // PIDPageStandard
            // 
            this.PIDPageStandard.Controls.Add(this.PIDsListBox);
            this.PIDPageStandard.Location = new System.Drawing.Point(4, 22);
            this.PIDPageStandard.Name = "PIDPageStandard";
            this.PIDPageStandard.Size = new System.Drawing.Size(492, 287);
            this.PIDPageStandard.TabIndex = 0;
            this.PIDPageStandard.Text = "SAE PIDs";
            this.PIDPageStandard.UseVisualStyleBackColor = true;
            // 
            // PIDsListBox
            // 
            this.PIDsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PIDsListBox.Location = new System.Drawing.Point(0, 0);
            this.PIDsListBox.Name = "PIDsListBox";
            this.PIDsListBox.SearchBoxVisible = false;
            this.PIDsListBox.Size = new System.Drawing.Size(492, 287);
            this.PIDsListBox.TabIndex = 0;
            // 
            // PIDPageUserDefined
            // 
            this.PIDPageUserDefined.Controls.Add(this.UserDefinedPIDsListBox);
            this.PIDPageUserDefined.Location = new System.Drawing.Point(4, 22);
            this.PIDPageUserDefined.Name = "PIDPageUserDefined";
            this.PIDPageUserDefined.Size = new System.Drawing.Size(492, 186);
            this.PIDPageUserDefined.TabIndex = 1;
            this.PIDPageUserDefined.Text = "User Defined";
            this.PIDPageUserDefined.UseVisualStyleBackColor = true;
            // 
            // UserDefinedPIDsListBox
            // 
            this.UserDefinedPIDsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserDefinedPIDsListBox.Location = new System.Drawing.Point(0, 0);
            this.UserDefinedPIDsListBox.Name = "UserDefinedPIDsListBox";
            this.UserDefinedPIDsListBox.SearchBoxVisible = false;
            this.UserDefinedPIDsListBox.Size = new System.Drawing.Size(492, 186);
            this.UserDefinedPIDsListBox.TabIndex = 0;
            // 
            // userPidsPage
            // 
            this.userPidsPage.Controls.Add(this.userPidsPanel);
            this.userPidsPage.Location = new System.Drawing.Point(4, 22);
            this.userPidsPage.Name = "mdtPage";
            this.userPidsPage.Size = new System.Drawing.Size(492, 186);
            this.userPidsPage.TabIndex = 2;
            this.userPidsPage.Text = "MDT";
            this.userPidsPage.UseVisualStyleBackColor = true;
            // 
            // userPidsPanel
            // 
            this.userPidsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userPidsPanel.Location = new System.Drawing.Point(0, 0);
            this.userPidsPanel.Name = "multiDtcLoadControl";
            this.userPidsPanel.Size = new System.Drawing.Size(492, 186);
            this.userPidsPanel.TabIndex = 0;
            // 
            // calculatedTabPage
            // 
            this.calculatedTabPage.Controls.Add(this.calculatedListBox);
            this.calculatedTabPage.Location = new System.Drawing.Point(4, 22);
            this.calculatedTabPage.Name = "calculatedTabPage";
            this.calculatedTabPage.Size = new System.Drawing.Size(492, 186);
            this.calculatedTabPage.TabIndex = 4;
            this.calculatedTabPage.Text = "Calculated PIDs";
            this.calculatedTabPage.UseVisualStyleBackColor = true;
            // 
            // calculatedListBox
            // 
            this.calculatedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calculatedListBox.Location = new System.Drawing.Point(0, 0);
            this.calculatedListBox.Name = "calculatedListBox";
            this.calculatedListBox.SearchBoxVisible = false;
            this.calculatedListBox.Size = new System.Drawing.Size(492, 186);
            this.calculatedListBox.TabIndex = 3;
            // 
            // pluginTabPage
            // 
            this.pluginTabPage.Controls.Add(this.pluginListBox);
            this.pluginTabPage.Location = new System.Drawing.Point(4, 22);
            this.pluginTabPage.Name = "pluginTabPage";
            this.pluginTabPage.Size = new System.Drawing.Size(492, 186);
            this.pluginTabPage.TabIndex = 3;
            this.pluginTabPage.Text = "Selectable PIDs";
            this.pluginTabPage.UseVisualStyleBackColor = true;
            // 
            // pluginListBox
            // 
            this.pluginListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pluginListBox.Location = new System.Drawing.Point(0, 0);
            this.pluginListBox.Name = "pluginListBox";
            this.pluginListBox.SearchBoxVisible = false;
            this.pluginListBox.Size = new System.Drawing.Size(492, 186);
            this.pluginListBox.TabIndex = 2;
            // 
            // PIDPlotSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PIDsTabControl);
            this.Name = "PIDPlotSelectorControl";
            this.Size = new System.Drawing.Size(500, 313);
            this.PIDsTabControl.ResumeLayout(false);
            this.PIDPageStandard.ResumeLayout(false);
            this.PIDPageUserDefined.ResumeLayout(false);
            this.userPidsPage.ResumeLayout(false);
            this.calculatedTabPage.ResumeLayout(false);
            this.pluginTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
