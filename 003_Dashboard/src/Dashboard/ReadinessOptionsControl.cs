/*
 * Options panel for an emissions readiness standard. It has text boxes for state, county and
 * years, six check boxes for required monitors, and a drop-down for how many monitors may be
 * incomplete. The Options property builds a ModuleInfo from the current control values and also
 * loads one back into the controls. The constructor replaces the designer captions with resource
 * strings. The title also comes from resources, and Icon is always null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Core;

namespace Dashboard {

    public class ReadinessOptionsControl : System.Windows.Forms.UserControl, WelmeBex.IHasDisplayOptions, WelmeBex.Resources.IApplyResources {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel _mainTable;
        private System.Windows.Forms.GroupBox _catalystGroup;
        private System.Windows.Forms.FlowLayoutPanel _monitorFlow;
        private System.Windows.Forms.CheckBox _sparkPlugCheck;
        private System.Windows.Forms.CheckBox _warmUpCheck;
        private System.Windows.Forms.CheckBox _dpfBankOneCheck;
        private System.Windows.Forms.CheckBox _secondaryAirCheck;
        private System.Windows.Forms.CheckBox _dpfBankTwoCheck;
        private System.Windows.Forms.CheckBox _waterInFuelCheck;
        private System.Windows.Forms.FlowLayoutPanel _generalFlow;
        private System.Windows.Forms.Label _allowedNotCompleteLabel;
        private System.Windows.Forms.ComboBox _notCompleteControl;
        private System.Windows.Forms.Label _stateLabel;
        private System.Windows.Forms.TextBox _stateBox;
        private System.Windows.Forms.Label _countyLabel;
        private System.Windows.Forms.TextBox _countyBox;
        private System.Windows.Forms.Label _yearsLabel;
        private System.Windows.Forms.TextBox _yearsBox;

        /// <summary>
        /// The drop-down is filled with the integers 0 to 3, so each item's index equals its value;
        /// Options relies on this in both directions. Selecting index 2 makes 2 the default.
        /// </summary>
        public ReadinessOptionsControl() {
           InitializeComponent();
            this.ApplyResourceStrings();
            this._notCompleteControl.Items.AddRange(new object[] { 0, 1, 2, 3 });
            this._notCompleteControl.SelectedIndex = 2;
        }

        /// <summary>
        /// A new ModuleInfo is built on every read, so the count comes from casting SelectedItem to
        /// int. The DropDownList style and the default selection keep an item selected.
        /// </summary>
        internal ModuleInfo Options {
            get {
                return new ModuleInfo(
                   this._stateBox.Text, this._countyBox.Text, this._yearsBox.Text,
                   this._sparkPlugCheck.Checked, this._warmUpCheck.Checked, this._dpfBankOneCheck.Checked, this._secondaryAirCheck.Checked,
                   this._dpfBankTwoCheck.Checked, this._waterInFuelCheck.Checked, (int)this._notCompleteControl.SelectedItem
                );
            }
            set {
                this._stateBox.Text = value.State;
                this._countyBox.Text = value.County;
                this._yearsBox.Text = value.Years;
                this._sparkPlugCheck.Checked = value.SparkPlugRequired;
                this._warmUpCheck.Checked = value.WarmUpRequired;
                this._dpfBankOneCheck.Checked = value.DpfBankOneRequired;
                this._secondaryAirCheck.Checked = value.SecondaryAirRequired;
                this._dpfBankTwoCheck.Checked = value.DpfBankTwoRequired;
                this._waterInFuelCheck.Checked = value.WaterInFuelRequired;
                // Checks the count against the number of items. For example, a value of 4 with
                // items 0 to 3 throws. By then the text boxes and check boxes already hold the new
                // values.
                if(value.AllowedNotComplete >= 0 && value.AllowedNotComplete < this._notCompleteControl.Items.Count) {
                    this._notCompleteControl.SelectedIndex = value.AllowedNotComplete;
                }
                else {
                    throw new Exception("Allowed not complete monitor count is out of range.");
                }
            }
        }

        /// <summary>
        /// Must run after InitializeComponent, because the controls are null until then. It
        /// replaces the English designer captions with resource strings.
        /// </summary>
        public void ApplyResourceStrings() {
            this._sparkPlugCheck.Text = MonitorStrings.SparkPlugText;
            this._warmUpCheck.Text = MonitorStrings.WarmUpText;
            this._dpfBankOneCheck.Text = MonitorStrings.DPFBankOneText;
            this._secondaryAirCheck.Text = MonitorStrings.SecondaryAirSystemText;
            this._dpfBankTwoCheck.Text = MonitorStrings.DPFBankTwoText;
            this._waterInFuelCheck.Text = MonitorStrings.WaterInFuelText;
            this._catalystGroup.Text = Strings.RequiredMonitorsText;
            this._stateLabel.Text = Strings.StateText;
            this._countyLabel.Text = Strings.CountyText;
            this._yearsLabel.Text = Strings.YearsText;
            this._allowedNotCompleteLabel.Text = Strings.AllowedNotCompleteMonitorsText;
        }

        public System.Drawing.Icon Icon { get { return null; } }
        public string TitleText { 
            get {
                return Strings.EmissionsReadinessStandardText;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two equal-width columns. The general fields flow top-down in column 0, and the
        /// monitor check boxes flow top-down inside the group box in column 1.
        /// </summary>
        private void InitializeComponent() {
            this._mainTable = new System.Windows.Forms.TableLayoutPanel();
            this._catalystGroup = new System.Windows.Forms.GroupBox();
            this._monitorFlow = new System.Windows.Forms.FlowLayoutPanel();
            this._sparkPlugCheck = new System.Windows.Forms.CheckBox();
            this._warmUpCheck = new System.Windows.Forms.CheckBox();
            this._dpfBankOneCheck = new System.Windows.Forms.CheckBox();
            this._secondaryAirCheck = new System.Windows.Forms.CheckBox();
            this._dpfBankTwoCheck = new System.Windows.Forms.CheckBox();
            this._waterInFuelCheck = new System.Windows.Forms.CheckBox();
            this._generalFlow = new System.Windows.Forms.FlowLayoutPanel();
            this._stateLabel = new System.Windows.Forms.Label();
            this._stateBox = new System.Windows.Forms.TextBox();
            this._countyLabel = new System.Windows.Forms.Label();
            this._countyBox = new System.Windows.Forms.TextBox();
            this._yearsLabel = new System.Windows.Forms.Label();
            this._yearsBox = new System.Windows.Forms.TextBox();
            this._allowedNotCompleteLabel = new System.Windows.Forms.Label();
            this._notCompleteControl = new System.Windows.Forms.ComboBox();
            this._mainTable.SuspendLayout();
            this._catalystGroup.SuspendLayout();
            this._monitorFlow.SuspendLayout();
            this._generalFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // jmChk
            // 
            this._mainTable.ColumnCount = 2;
            this._mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mainTable.Controls.Add(this._catalystGroup, 1, 0);
            this._mainTable.Controls.Add(this._generalFlow, 0, 0);
            this._mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainTable.Location = new System.Drawing.Point(0, 0);
            this._mainTable.Name = "jmChk";
            this._mainTable.RowCount = 1;
            this._mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mainTable.Size = new System.Drawing.Size(461, 189);
            this._mainTable.TabIndex = 0;
            
            // 
            // _catalystGroup
            // 
            this._catalystGroup.Controls.Add(this._monitorFlow);
            this._catalystGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this._catalystGroup.Location = new System.Drawing.Point(233, 3);
            this._catalystGroup.Name = "_catalystGroup";
            this._catalystGroup.Size = new System.Drawing.Size(225, 183);
            this._catalystGroup.TabIndex = 0;
            this._catalystGroup.TabStop = false;
            this._catalystGroup.Text = "Catalyst/Emission Monitors Required";
            // 
            // flowLayoutPanel1
            // 
            this._monitorFlow.Controls.Add(this._sparkPlugCheck);
            this._monitorFlow.Controls.Add(this._warmUpCheck);
            this._monitorFlow.Controls.Add(this._dpfBankOneCheck);
            this._monitorFlow.Controls.Add(this._secondaryAirCheck);
            this._monitorFlow.Controls.Add(this._dpfBankTwoCheck);
            this._monitorFlow.Controls.Add(this._waterInFuelCheck);
            this._monitorFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this._monitorFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._monitorFlow.Location = new System.Drawing.Point(3, 16);
            this._monitorFlow.Name = "flowLayoutPanel1";
            this._monitorFlow.Padding = new System.Windows.Forms.Padding(3);
            this._monitorFlow.Size = new System.Drawing.Size(219, 164);
            this._monitorFlow.TabIndex = 0;
            // 
            // _sparkPlugCheck
            // 
            this._sparkPlugCheck.AutoSize = true;
            this._sparkPlugCheck.Location = new System.Drawing.Point(6, 6);
            this._sparkPlugCheck.Name = "_sparkPlugCheck";
            this._sparkPlugCheck.Size = new System.Drawing.Size(63, 17);
            this._sparkPlugCheck.TabIndex = 0;
            this._sparkPlugCheck.Text = "P0300";
            this._sparkPlugCheck.UseVisualStyleBackColor = true;
            // 
            // _warmUpCheck
            // 
            this._warmUpCheck.AutoSize = true;
            this._warmUpCheck.Location = new System.Drawing.Point(6, 29);
            this._warmUpCheck.Name = "_warmUpCheck";
            this._warmUpCheck.Size = new System.Drawing.Size(88, 17);
            this._warmUpCheck.TabIndex = 1;
            this._warmUpCheck.Text = "Warm Up";
            this._warmUpCheck.UseVisualStyleBackColor = true;
            // 
            // _dpfBankOne
            // 
            this._dpfBankOneCheck.AutoSize = true;
            this._dpfBankOneCheck.Location = new System.Drawing.Point(6, 52);
            this._dpfBankOneCheck.Name = "_dpfBankOne";
            this._dpfBankOneCheck.Size = new System.Drawing.Size(129, 17);
            this._dpfBankOneCheck.TabIndex = 2;
            this._dpfBankOneCheck.Text = "Diesel PF - Bank 1";
            this._dpfBankOneCheck.UseVisualStyleBackColor = true;
            // 
            // _secondary
            // 
            this._secondaryAirCheck.AutoSize = true;
            this._secondaryAirCheck.Location = new System.Drawing.Point(6, 75);
            this._secondaryAirCheck.Name = "_secondary";
            this._secondaryAirCheck.Size = new System.Drawing.Size(98, 17);
            this._secondaryAirCheck.TabIndex = 3;
            this._secondaryAirCheck.Text = "Secondary Air";
            this._secondaryAirCheck.UseVisualStyleBackColor = true;
            // 
            // _dpfBankTwo
            // 
            this._dpfBankTwoCheck.AutoSize = true;
            this._dpfBankTwoCheck.Location = new System.Drawing.Point(6, 98);
            this._dpfBankTwoCheck.Name = "_dpfBankTwo";
            this._dpfBankTwoCheck.Size = new System.Drawing.Size(133, 17);
            this._dpfBankTwoCheck.TabIndex = 4;
            this._dpfBankTwoCheck.Text = "Diesel PF - Bank 2";
            this._dpfBankTwoCheck.UseVisualStyleBackColor = true;
            // 
            // _waterInFuelCheck
            // 
            this._waterInFuelCheck.AutoSize = true;
            this._waterInFuelCheck.Location = new System.Drawing.Point(6, 121);
            this._waterInFuelCheck.Name = "_waterInFuelCheck";
            this._waterInFuelCheck.Size = new System.Drawing.Size(86, 17);
            this._waterInFuelCheck.TabIndex = 5;
            this._waterInFuelCheck.Text = "Fuel/Water";
            this._waterInFuelCheck.UseVisualStyleBackColor = true;
            // 
            // _generalGroup
            // 
            this._generalFlow.Controls.Add(this._stateLabel);
            this._generalFlow.Controls.Add(this._stateBox);
            this._generalFlow.Controls.Add(this._countyLabel);
            this._generalFlow.Controls.Add(this._countyBox);
            this._generalFlow.Controls.Add(this._yearsLabel);
            this._generalFlow.Controls.Add(this._yearsBox);
            this._generalFlow.Controls.Add(this._allowedNotCompleteLabel);
            this._generalFlow.Controls.Add(this._notCompleteControl);
            this._generalFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this._generalFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._generalFlow.Location = new System.Drawing.Point(3, 3);
            this._generalFlow.Name = "_generalGroup";
            this._generalFlow.Size = new System.Drawing.Size(224, 183);
            this._generalFlow.TabIndex = 1;
            // 
            // _stateLabel
            // 
            this._stateLabel.AutoSize = true;
            this._stateLabel.Location = new System.Drawing.Point(3, 0);
            this._stateLabel.Name = "_stateLabel";
            this._stateLabel.Size = new System.Drawing.Size(32, 13);
            this._stateLabel.TabIndex = 2;
            this._stateLabel.Text = "State";
            // 
            // _stateBox
            // 
            this._stateBox.Location = new System.Drawing.Point(3, 16);
            this._stateBox.Name = "_stateBox";
            this._stateBox.Size = new System.Drawing.Size(169, 20);
            this._stateBox.TabIndex = 3;
            // 
            // _countyLabel
            // 
            this._countyLabel.AutoSize = true;
            this._countyLabel.Location = new System.Drawing.Point(3, 39);
            this._countyLabel.Name = "_countyLabel";
            this._countyLabel.Size = new System.Drawing.Size(40, 13);
            this._countyLabel.TabIndex = 4;
            this._countyLabel.Text = "County";
            // 
            // _countyBox
            // 
            this._countyBox.Location = new System.Drawing.Point(3, 55);
            this._countyBox.Name = "_countyBox";
            this._countyBox.Size = new System.Drawing.Size(169, 20);
            this._countyBox.TabIndex = 5;
            // 
            // _yearsLabel
            // 
            this._yearsLabel.AutoSize = true;
            this._yearsLabel.Location = new System.Drawing.Point(3, 78);
            this._yearsLabel.Name = "_yearsLabel";
            this._yearsLabel.Size = new System.Drawing.Size(34, 13);
            this._yearsLabel.TabIndex = 6;
            this._yearsLabel.Text = "Years";
            // 
            // _yearsBox
            // 
            this._yearsBox.Location = new System.Drawing.Point(3, 94);
            this._yearsBox.Name = "_yearsBox";
            this._yearsBox.Size = new System.Drawing.Size(169, 20);
            this._yearsBox.TabIndex = 7;
            // 
            // _allowedNotCompleteLabel
            // 
            this._allowedNotCompleteLabel.AutoSize = true;
            this._allowedNotCompleteLabel.Location = new System.Drawing.Point(3, 117);
            this._allowedNotCompleteLabel.Name = "_allowedNotCompleteLabel";
            this._allowedNotCompleteLabel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this._allowedNotCompleteLabel.Size = new System.Drawing.Size(154, 19);
            this._allowedNotCompleteLabel.TabIndex = 0;
            this._allowedNotCompleteLabel.Text = "Allowed Not Completed Monitors";
            // 
            // _notCompleteControl
            // 
            this._notCompleteControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._notCompleteControl.FormattingEnabled = true;
            this._notCompleteControl.Location = new System.Drawing.Point(3, 139);
            this._notCompleteControl.Name = "_notCompleteControl";
            this._notCompleteControl.Size = new System.Drawing.Size(169, 21);
            this._notCompleteControl.TabIndex = 1;
            
            // 
            // OBDReadinessStandardsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainTable);
            this.Name = "OBDReadinessStandardsPanel";
            this.Size = new System.Drawing.Size(461, 189);
            this._mainTable.ResumeLayout(false);
            this._catalystGroup.ResumeLayout(false);
            this._monitorFlow.ResumeLayout(false);
            this._monitorFlow.PerformLayout();
            this._generalFlow.ResumeLayout(false);
            this._generalFlow.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    
}
