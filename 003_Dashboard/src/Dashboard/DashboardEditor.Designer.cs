using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Controls;
using WelmeBex.Resources.General;

namespace Dashboard {
  partial class DashboardEditor : IHasDisplayOptions, WelmeBex.Resources.IApplyResources {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.pgProperties = new System.Windows.Forms.PropertyGrid();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsbNew = new System.Windows.Forms.ToolStripButton();
      this.tsbOpen = new System.Windows.Forms.ToolStripButton();
      this.tsbSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tsbAdd = new System.Windows.Forms.ToolStripDropDownButton();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tpDocument = new System.Windows.Forms.TabPage();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.tvControls = new System.Windows.Forms.TreeView();
      this.tpControls = new System.Windows.Forms.TabPage();
      this.tlpControls = new System.Windows.Forms.TableLayoutPanel();
      this.grpMove = new System.Windows.Forms.GroupBox();
      this.tlpMove = new System.Windows.Forms.TableLayoutPanel();
      this.btnRight = new System.Windows.Forms.Button();
      this.btnLeft = new System.Windows.Forms.Button();
      this.btnUp = new System.Windows.Forms.Button();
      this.btnDown = new System.Windows.Forms.Button();
      this.btnAll = new System.Windows.Forms.Button();
      this.grpScale = new System.Windows.Forms.GroupBox();
      this.tlpScale = new System.Windows.Forms.TableLayoutPanel();
      this.btnScaleUp = new System.Windows.Forms.Button();
      this.btnScaleDown = new System.Windows.Forms.Button();
      this.ctxDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ctxmPush = new System.Windows.Forms.ToolStripMenuItem();
      this.ctxmBringtoFront = new System.Windows.Forms.ToolStripMenuItem();
      this.ctxmSendtoBack = new System.Windows.Forms.ToolStripMenuItem();
      this.ctxmClone = new System.Windows.Forms.ToolStripMenuItem();
      this.ctxBackground = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ctxmAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.ctxmBkgndImg = new System.Windows.Forms.ToolStripMenuItem();
      this.ctxmAutoScale = new System.Windows.Forms.ToolStripMenuItem();
      this.ctxmMaintainAspectRatio = new System.Windows.Forms.ToolStripMenuItem();
      this.ctxmBkgndColor = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStrip1.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.tpDocument.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.tpControls.SuspendLayout();
      this.tlpControls.SuspendLayout();
      this.grpMove.SuspendLayout();
      this.tlpMove.SuspendLayout();
      this.grpScale.SuspendLayout();
      this.tlpScale.SuspendLayout();
      this.ctxDelete.SuspendLayout();
      this.ctxBackground.SuspendLayout();
      this.SuspendLayout();
      // 
      // pgProperties
      // 
      this.pgProperties.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pgProperties.Location = new System.Drawing.Point(0, 0);
      this.pgProperties.Name = "pgProperties";
      this.pgProperties.Size = new System.Drawing.Size(410, 375);
      this.pgProperties.TabIndex = 0;
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator2,
            this.tsbAdd});
      this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(418, 25);
      this.toolStrip1.TabIndex = 2;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsbNew
      // 
      this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbNew.Image = global::App.Localization.Images.BitmapImage098;
      this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbNew.Name = "tsbNew";
      this.tsbNew.Size = new System.Drawing.Size(23, 22);
      this.tsbNew.Text = "New Dashboard";
      this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
      // 
      // tsbOpen
      // 
      this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbOpen.Image = global::App.Localization.Images.BitmapImage107;
      this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbOpen.Name = "tsbOpen";
      this.tsbOpen.Size = new System.Drawing.Size(23, 22);
      this.tsbOpen.Text = "Open Dashboard...";
      this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
      // 
      // tsbSave
      // 
      this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbSave.Image = global::App.Localization.Images.BitmapImage145;
      this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbSave.Name = "tsbSave";
      this.tsbSave.Size = new System.Drawing.Size(23, 22);
      this.tsbSave.Text = "Save Dashboard...";
      this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // tsbAdd
      // 
      this.tsbAdd.Image = global::App.Localization.Images.BitmapImage003;
      this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbAdd.Name = "tsbAdd";
      this.tsbAdd.Size = new System.Drawing.Size(58, 22);
      this.tsbAdd.Text = "Add...";
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.tpDocument);
      this.tabControl.Controls.Add(this.tpControls);
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Location = new System.Drawing.Point(0, 25);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(418, 639);
      this.tabControl.TabIndex = 3;
      // 
      // tpDocument
      // 
      this.tpDocument.Controls.Add(this.splitContainer1);
      this.tpDocument.Location = new System.Drawing.Point(4, 22);
      this.tpDocument.Name = "tpDocument";
      this.tpDocument.Size = new System.Drawing.Size(410, 613);
      this.tpDocument.TabIndex = 2;
      this.tpDocument.Text = "Document Outline";
      this.tpDocument.UseVisualStyleBackColor = true;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.tvControls);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.pgProperties);
      this.splitContainer1.Size = new System.Drawing.Size(410, 613);
      this.splitContainer1.SplitterDistance = 234;
      this.splitContainer1.TabIndex = 1;
      // 
      // tvControls
      // 
      this.tvControls.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tvControls.Location = new System.Drawing.Point(0, 0);
      this.tvControls.Name = "tvControls";
      this.tvControls.Size = new System.Drawing.Size(410, 234);
      this.tvControls.TabIndex = 0;
      this.tvControls.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvControls_NodeMouseClick);
      // 
      // tpControls
      // 
      this.tpControls.Controls.Add(this.tlpControls);
      this.tpControls.Location = new System.Drawing.Point(4, 22);
      this.tpControls.Name = "tpControls";
      this.tpControls.Padding = new System.Windows.Forms.Padding(3);
      this.tpControls.Size = new System.Drawing.Size(381, 613);
      this.tpControls.TabIndex = 1;
      this.tpControls.Text = "Controls";
      this.tpControls.UseVisualStyleBackColor = true;
      // 
      // tlpControls
      // 
      this.tlpControls.ColumnCount = 1;
      this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpControls.Controls.Add(this.grpMove, 0, 0);
      this.tlpControls.Controls.Add(this.grpScale, 0, 1);
      this.tlpControls.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpControls.Location = new System.Drawing.Point(3, 3);
      this.tlpControls.Name = "tlpControls";
      this.tlpControls.RowCount = 2;
      this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpControls.Size = new System.Drawing.Size(375, 607);
      this.tlpControls.TabIndex = 0;
      // 
      // grpMove
      // 
      this.grpMove.Controls.Add(this.tlpMove);
      this.grpMove.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpMove.Location = new System.Drawing.Point(3, 3);
      this.grpMove.Name = "grpMove";
      this.grpMove.Size = new System.Drawing.Size(369, 297);
      this.grpMove.TabIndex = 1;
      this.grpMove.TabStop = false;
      this.grpMove.Text = "Move";
      // 
      // tlpMove
      // 
      this.tlpMove.ColumnCount = 3;
      this.tlpMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpMove.Controls.Add(this.btnRight, 1, 0);
      this.tlpMove.Controls.Add(this.btnLeft, 1, 2);
      this.tlpMove.Controls.Add(this.btnUp, 0, 1);
      this.tlpMove.Controls.Add(this.btnDown, 2, 1);
      this.tlpMove.Controls.Add(this.btnAll, 1, 1);
      this.tlpMove.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpMove.Location = new System.Drawing.Point(3, 16);
      this.tlpMove.Name = "tlpMove";
      this.tlpMove.RowCount = 3;
      this.tlpMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.tlpMove.Size = new System.Drawing.Size(363, 278);
      this.tlpMove.TabIndex = 0;
      // 
      // btnRight
      // 
      this.btnRight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnRight.Image = global::App.Localization.Images.BitmapImage169;
      this.btnRight.Location = new System.Drawing.Point(124, 3);
      this.btnRight.Name = "btnRight";
      this.btnRight.Size = new System.Drawing.Size(115, 86);
      this.btnRight.TabIndex = 0;
      this.btnRight.UseVisualStyleBackColor = true;
      this.btnRight.Click += new System.EventHandler(this.btnUp_Click);
      // 
      // btnLeft
      // 
      this.btnLeft.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnLeft.Image = global::App.Localization.Images.BitmapImage054;
      this.btnLeft.Location = new System.Drawing.Point(124, 187);
      this.btnLeft.Name = "btnLeft";
      this.btnLeft.Size = new System.Drawing.Size(115, 88);
      this.btnLeft.TabIndex = 1;
      this.btnLeft.UseVisualStyleBackColor = true;
      this.btnLeft.Click += new System.EventHandler(this.btnDown_Click);
      // 
      // btnUp
      // 
      this.btnUp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnUp.Image = global::App.Localization.Images.BitmapImage082;
      this.btnUp.Location = new System.Drawing.Point(3, 95);
      this.btnUp.Name = "btnUp";
      this.btnUp.Size = new System.Drawing.Size(115, 86);
      this.btnUp.TabIndex = 2;
      this.btnUp.UseVisualStyleBackColor = true;
      this.btnUp.Click += new System.EventHandler(this.btnLeft_Click);
      // 
      // btnDown
      // 
      this.btnDown.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnDown.Image = global::App.Localization.Images.BitmapImage144;
      this.btnDown.Location = new System.Drawing.Point(245, 95);
      this.btnDown.Name = "btnDown";
      this.btnDown.Size = new System.Drawing.Size(115, 86);
      this.btnDown.TabIndex = 3;
      this.btnDown.UseVisualStyleBackColor = true;
      this.btnDown.Click += new System.EventHandler(this.btnRight_Click);
      // 
      // btnAll
      // 
      this.btnAll.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnAll.Location = new System.Drawing.Point(124, 95);
      this.btnAll.Name = "btnAll";
      this.btnAll.Size = new System.Drawing.Size(115, 86);
      this.btnAll.TabIndex = 4;
      this.btnAll.Text = "All";
      this.btnAll.UseVisualStyleBackColor = true;
      this.btnAll.Click += new System.EventHandler(this.btnScope_Click);
      // 
      // grpScale
      // 
      this.grpScale.Controls.Add(this.tlpScale);
      this.grpScale.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpScale.Location = new System.Drawing.Point(3, 306);
      this.grpScale.Name = "grpScale";
      this.grpScale.Size = new System.Drawing.Size(369, 298);
      this.grpScale.TabIndex = 2;
      this.grpScale.TabStop = false;
      this.grpScale.Text = "Scale";
      // 
      // tlpScale
      // 
      this.tlpScale.ColumnCount = 4;
      this.tlpScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tlpScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tlpScale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tlpScale.Controls.Add(this.btnScaleUp, 1, 1);
      this.tlpScale.Controls.Add(this.btnScaleDown, 2, 1);
      this.tlpScale.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpScale.Location = new System.Drawing.Point(3, 16);
      this.tlpScale.Name = "tlpScale";
      this.tlpScale.RowCount = 3;
      this.tlpScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tlpScale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpScale.Size = new System.Drawing.Size(363, 279);
      this.tlpScale.TabIndex = 0;
      // 
      // btnScaleUp
      // 
      this.btnScaleUp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnScaleUp.Image = global::App.Localization.Images.BitmapImage169;
      this.btnScaleUp.Location = new System.Drawing.Point(94, 23);
      this.btnScaleUp.Name = "btnScaleUp";
      this.btnScaleUp.Size = new System.Drawing.Size(84, 54);
      this.btnScaleUp.TabIndex = 0;
      this.btnScaleUp.UseVisualStyleBackColor = true;
      this.btnScaleUp.Click += new System.EventHandler(this.btnScaleUp_Click);
      // 
      // btnScaleDown
      // 
      this.btnScaleDown.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnScaleDown.Image = global::App.Localization.Images.BitmapImage054;
      this.btnScaleDown.Location = new System.Drawing.Point(184, 23);
      this.btnScaleDown.Name = "btnScaleDown";
      this.btnScaleDown.Size = new System.Drawing.Size(84, 54);
      this.btnScaleDown.TabIndex = 1;
      this.btnScaleDown.UseVisualStyleBackColor = true;
      this.btnScaleDown.Click += new System.EventHandler(this.btnScaleDown_Click);
      // 
      // ctxDelete
      // 
      this.ctxDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxmPush,
            this.ctxmBringtoFront,
            this.ctxmSendtoBack,
            this.ctxmClone});
      this.ctxDelete.Name = "contextMenuStrip1";
      this.ctxDelete.Size = new System.Drawing.Size(148, 92);
      // 
      // ctxmPush
      // 
      this.ctxmPush.Name = "ctxmPush";
      this.ctxmPush.Size = new System.Drawing.Size(147, 22);
      this.ctxmPush.Text = "Delete";
      this.ctxmPush.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // ctxmBringtoFront
      // 
      this.ctxmBringtoFront.Name = "ctxmBringtoFront";
      this.ctxmBringtoFront.Size = new System.Drawing.Size(147, 22);
      this.ctxmBringtoFront.Text = "Bring to Front";
      this.ctxmBringtoFront.Click += new System.EventHandler(this.ctxmBringtoFront_Click);
      // 
      // ctxmSendtoBack
      // 
      this.ctxmSendtoBack.Name = "ctxmSendtoBack";
      this.ctxmSendtoBack.Size = new System.Drawing.Size(147, 22);
      this.ctxmSendtoBack.Text = "Send to Back";
      this.ctxmSendtoBack.Click += new System.EventHandler(this.ctxmSendtoBack_Click);
      // 
      // ctxmClone
      // 
      this.ctxmClone.Name = "ctxmClone";
      this.ctxmClone.Size = new System.Drawing.Size(147, 22);
      this.ctxmClone.Text = "Clone";
      this.ctxmClone.Click += new System.EventHandler(this.ctxmClone_Click);
      // 
      // ctxBackground
      // 
      this.ctxBackground.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxmAdd,
            this.toolStripSeparator3,
            this.ctxmAutoScale,
            this.ctxmMaintainAspectRatio,
            this.ctxmBkgndColor,
            this.ctxmBkgndImg});
      this.ctxBackground.Name = "contextMenuStrip2";
      this.ctxBackground.Size = new System.Drawing.Size(191, 98);
      // 
      // ctxmAdd
      // 
      this.ctxmAdd.Image = global::App.Localization.Images.BitmapImage003;
      this.ctxmAdd.Name = "ctxmAdd";
      this.ctxmAdd.Size = new System.Drawing.Size(190, 22);
      this.ctxmAdd.Text = "Add...";
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
      // 
      // ctxmBkgndImg
      // 
      this.ctxmBkgndImg.Name = "ctxmBkgndImg";
      this.ctxmBkgndImg.Size = new System.Drawing.Size(190, 22);
      this.ctxmBkgndImg.Text = "Background Image...";
      this.ctxmBkgndImg.Click += new System.EventHandler(this.ctxmBkgndImg_Click);
      // 
      // ctxmAutoScale
      // 
      this.ctxmAutoScale.CheckOnClick = true;
      this.ctxmAutoScale.Name = "ctxmAutoScale";
      this.ctxmAutoScale.Size = new System.Drawing.Size(190, 22);
      this.ctxmAutoScale.Text = "Auto Scale";
      this.ctxmAutoScale.CheckedChanged += new System.EventHandler(this.ctxmAutoScale_Click);
      // 
      // ctxmMaintainAspectRatio
      // 
      this.ctxmMaintainAspectRatio.CheckOnClick = true;
      this.ctxmMaintainAspectRatio.Name = "ctxmMaintainAspectRatio";
      this.ctxmMaintainAspectRatio.Size = new System.Drawing.Size(190, 22);
      this.ctxmMaintainAspectRatio.Text = "Maintain Aspect Ratio";
      this.ctxmMaintainAspectRatio.Click += new System.EventHandler(this.ctxmMaintainAspectRatio_Click);
      // 
      // ctxmBkgndColor
      // 
      this.ctxmBkgndColor.Size = new System.Drawing.Size(190, 22);
      this.ctxmBkgndColor.Text = "Background Color...";
      this.ctxmBkgndColor.Click += new System.EventHandler(this.ctxmBackColor_Click);
      // 
      // DashboardEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.toolStrip1);
      this.Name = "DashboardEditor";
      this.Size = new System.Drawing.Size(418, 664);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.tabControl.ResumeLayout(false);
      this.tpDocument.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.tpControls.ResumeLayout(false);
      this.tlpControls.ResumeLayout(false);
      this.grpMove.ResumeLayout(false);
      this.tlpMove.ResumeLayout(false);
      this.grpScale.ResumeLayout(false);
      this.tlpScale.ResumeLayout(false);
      this.ctxDelete.ResumeLayout(false);
      this.ctxBackground.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private PropertyGrid pgProperties;
    private ToolStrip toolStrip1;
    private ToolStripButton tsbNew;
    private ToolStripButton tsbOpen;
    private ToolStripButton tsbSave;
    private TabControl tabControl;
    private TabPage tpControls;
    private TableLayoutPanel tlpControls;
    private TableLayoutPanel tlpScale;
    private Button btnScaleUp;
    private Button btnScaleDown;
    private TableLayoutPanel tlpMove;
    private Button btnRight;
    private Button btnLeft;
    private Button btnUp;
    private Button btnDown;
    private Button btnAll;
    private TabPage tpDocument;
    private TreeView tvControls;
    private ToolStripSeparator toolStripSeparator2;
    private ContextMenuStrip ctxDelete;
    private ToolStripMenuItem ctxmPush;
    private ToolStripMenuItem ctxmBringtoFront;
    private ToolStripMenuItem ctxmSendtoBack;
    private GroupBox grpMove;
    private GroupBox grpScale;
    private SplitContainer splitContainer1;
    private ToolStripDropDownButton tsbAdd;
    private ToolStripMenuItem ctxmClone;
    private ContextMenuStrip ctxBackground;
    private ToolStripMenuItem ctxmBkgndColor;
    private ToolStripMenuItem ctxmAdd;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem ctxmBkgndImg;
    private ToolStripMenuItem ctxmAutoScale;
    private ToolStripMenuItem ctxmMaintainAspectRatio;
    Dictionary<string, Type> controlTypes = new Dictionary<string, Type>();
    public string TitleText {
      get { return Strings.DashboardEditorCaption; }
    }

    public System.Drawing.Icon Icon {
      get { return global::App.Localization.Images.IconImage028; }
    }

    public void ApplyResourceStrings() {
      tsbNew.Text = Strings.NewText;
      tsbOpen.Text = Strings.OpenText;
      tsbSave.Text = Strings.SaveText;
      tsbAdd.Text = Strings.AddText;
      tpDocument.Text = Strings.DocumentOutlineText;
      tpControls.Text = Strings.ControlsText;
      grpMove.Text = Strings.MoveText;
      btnAll.Text = Strings.AllText;
      grpScale.Text = Strings.ScaleFocusedControlText;
      ctxmPush.Text = Strings.DeleteText;
      ctxmBringtoFront.Text = Strings.BringtoFrontText;
      ctxmSendtoBack.Text = Strings.SendtoBackText;
      ctxmClone.Text = Strings.CloneText;
      ctxmAdd.Text = Strings.AddText;
      ctxmBkgndImg.Text = Strings.BackgroundImageText;
      ctxmAutoScale.Text = Strings.AutoScaleText;
      ctxmMaintainAspectRatio.Text = Strings.MaintainAspectRatioText;
      ctxmBkgndColor.Text = Strings.BackgroundColorText;
    }
  }
}
