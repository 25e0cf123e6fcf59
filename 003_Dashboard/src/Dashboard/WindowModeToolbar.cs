/*
 * Toolbar strip with a left button, a right button, two buttons that switch the window mode
 * through the app context, and slots for extra buttons. Its background is painted as a horizontal
 * gradient from BackColor to BackgroundTint. Auto-hide stays off until StartHideTimer is called.
 * After that, showing or resetting the toolbar starts a six-second timer that hides it. SetContext
 * must be called before a click or paint error can occur, because errors are reported through the
 * context's error banner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;
using App.Localization;

namespace Dashboard {
    public class WindowModeToolbar : System.Windows.Forms.UserControl {

        #region Private
        private IAppContext _context;
        private bool _autoHide = false;
        private System.ComponentModel.IContainer components;
        private ButtonGridPanel _topTable;
        private System.Windows.Forms.Button _closeBtn;
        private System.Windows.Forms.Button _doneBtn;
        private ButtonGridPanel _btnTable;
        private System.Windows.Forms.Button _switchControlsSmall;
        private System.Windows.Forms.Button _switchControlsLarge;
        private System.Windows.Forms.Timer _hideTimer = new System.Windows.Forms.Timer();
        private System.Drawing.Color _backgroundTint = Color.Transparent;
        #endregion

        public WindowModeToolbar() {
            InitializeComponent();

            this._hideTimer.Tick += new EventHandler(this.OnHideTimerTick);
            this._hideTimer.Interval = 6000;
        }

        public void SetContext(IAppContext win) {
            _context = win;
        }

        private void handleException(Exception ex) {
            this._context.ErrorBanner.DisplayError(ex);
        }

        /// <summary>
        /// Turning a Windows Forms timer off and on restarts its countdown, so each call gives a
        /// full six seconds again. When auto-hide is off, the timer just stays off.
        /// </summary>
        public void ResetHideTimer() {
            this._hideTimer.Enabled = false;
            this._hideTimer.Enabled = this._autoHide;
        }
        public void ShowToolbar() {
            this.Visible = true;
            this._hideTimer.Enabled = this._autoHide;
        }
        /// <summary>
        /// The timer is stopped first so a pending tick cannot run after the hide. Auto-hide stays
        /// set, so the next ShowToolbar starts the countdown again.
        /// </summary>
        public void HideToolbar() {
            this._hideTimer.Enabled = false;
            this.Visible = false;
        }
        /// <summary>
        /// Turns auto-hide on; no member of this class turns it off again.
        /// </summary>
        public void StartHideTimer() {
            this._autoHide = true;
            this._hideTimer.Enabled = true;
        }

        /// <summary>
        /// A left button goes to column 1 and any other to column 6 of the eight-column grid. These
        /// are the auto-sized columns on either side of the two fixed 75-pixel switch buttons in
        /// columns 3 and 4.
        /// </summary>
        public void AddButton(Button btn, bool left) {
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.Margin = new System.Windows.Forms.Padding(0);
            btn.Dock = System.Windows.Forms.DockStyle.Fill;
            int c = left == true ? 1 : 6;
            this._btnTable.Controls.Add(btn, c, 0);
        }

        public Color BackgroundTint {
            get { return this._backgroundTint; }
            set { this._backgroundTint = value; }
        }
        public bool RightButtonEnabled {
            get {
                return this._doneBtn.Enabled;
            }
            set {
                this._doneBtn.Enabled = value;
            }
        }
        public bool LeftButtonEnabled {
            get {
                return this._closeBtn.Enabled;
            }
            set {
                this._closeBtn.Enabled = value;
            }
        }

        /// <summary>
        /// The inner tables are made transparent so the gradient shows through them. The base paint
        /// runs first, then the gradient covers the whole client area. Errors go to the error
        /// banner instead of propagating out of the paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            try {
                this._topTable.BackColor = System.Drawing.Color.Transparent;
                this._btnTable.BackColor = System.Drawing.Color.Transparent;

                base.OnPaintBackground(e);

                using(System.Drawing.Drawing2D.LinearGradientBrush gradientBrush = new LinearGradientBrush(this.ClientRectangle, this.BackColor, this._backgroundTint, LinearGradientMode.Horizontal)) {

                    e.Graphics.FillRectangle(gradientBrush, this.ClientRectangle);
                }
            }
            catch(Exception ex) {
                this.handleException(ex);
            }
        }

        /// <summary>
        /// The small button passes ListViewPanel to ToggleWindowMode, and the large button passes
        /// StatusBar.
        /// </summary>
        private void OnSwitchSmallClick(object sender, EventArgs e) {
            try {
                this._context.Windows.ToggleWindowMode(Shell.WindowMode.ListViewPanel);
            }
            catch(Exception ex) {
                this.handleException(ex);
            }
        }
        private void OnSwitchLargeClick(object sender, EventArgs e) {
            try {
                this._context.Windows.ToggleWindowMode(Shell.WindowMode.StatusBar);
            }
            catch(Exception ex) {
                this.handleException(ex);
            }
        }
        /// <summary>
        /// Subscriptions are forwarded straight to the Click events of the done and close buttons,
        /// so handlers receive the button as sender.
        /// </summary>
        public event EventHandler RightClicked {
            add { this._doneBtn.Click += value; }
            remove { this._doneBtn.Click -= value; }
        }
        public event EventHandler LeftClicked {
            add { this._closeBtn.Click += value; }
            remove { this._closeBtn.Click -= value; }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this._topTable = new ButtonGridPanel();
            this._closeBtn = new System.Windows.Forms.Button();
            this._doneBtn = new System.Windows.Forms.Button();
            this._btnTable = new ButtonGridPanel();
            this._switchControlsSmall = new System.Windows.Forms.Button();
            this._switchControlsLarge = new System.Windows.Forms.Button();
            this._topTable.SuspendLayout();
            this._btnTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // _topTable
            // 
            this._topTable.ColumnCount = 3;
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._topTable.Controls.Add(this._closeBtn, 0, 0);
            this._topTable.Controls.Add(this._doneBtn, 2, 0);
            this._topTable.Controls.Add(this._btnTable, 1, 0);
            this._topTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._topTable.Location = new System.Drawing.Point(0, 0);
            this._topTable.Name = "_topTable";
            this._topTable.RowCount = 1;
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.Size = new System.Drawing.Size(582, 36);
            this._topTable.TabIndex = 3;
            // 
            // _closeBtn
            // 
            this._closeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this._closeBtn.FlatAppearance.BorderSize = 0;
            this._closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._closeBtn.Image = Images.BitmapImage129;
            this._closeBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._closeBtn.Location = new System.Drawing.Point(0, 0);
            this._closeBtn.Margin = new System.Windows.Forms.Padding(0);
            this._closeBtn.Name = "_closeBtn";
            this._closeBtn.Size = new System.Drawing.Size(75, 36);
            this._closeBtn.TabIndex = 0;
            this._closeBtn.UseVisualStyleBackColor = true;
            // 
            // _doneBtn
            // 
            this._doneBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this._doneBtn.FlatAppearance.BorderSize = 0;
            this._doneBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._doneBtn.Image = Images.BitmapImage100;
            this._doneBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._doneBtn.Location = new System.Drawing.Point(507, 0);
            this._doneBtn.Margin = new System.Windows.Forms.Padding(0);
            this._doneBtn.Name = "_doneBtn";
            this._doneBtn.Size = new System.Drawing.Size(75, 36);
            this._doneBtn.TabIndex = 1;
            this._doneBtn.UseVisualStyleBackColor = true;
            // 
            // _btnTable
            // 
            this._btnTable.ColumnCount = 8;
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._btnTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this._btnTable.Controls.Add(this._switchControlsSmall, 4, 0);
            this._btnTable.Controls.Add(this._switchControlsLarge, 3, 0);
            this._btnTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btnTable.Location = new System.Drawing.Point(75, 0);
            this._btnTable.Margin = new System.Windows.Forms.Padding(0);
            this._btnTable.Name = "_btnTable";
            this._btnTable.RowCount = 1;
            this._btnTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._btnTable.Size = new System.Drawing.Size(432, 36);
            this._btnTable.TabIndex = 2;
            // 
            // _switchControlsSmall
            // 
            this._switchControlsSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this._switchControlsSmall.FlatAppearance.BorderSize = 0;
            this._switchControlsSmall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._switchControlsSmall.Image = Images.BitmapImage162;
            this._switchControlsSmall.Location = new System.Drawing.Point(215, 0);
            this._switchControlsSmall.Margin = new System.Windows.Forms.Padding(0);
            this._switchControlsSmall.Name = "_switchControlsSmall";
            this._switchControlsSmall.Size = new System.Drawing.Size(75, 36);
            this._switchControlsSmall.TabIndex = 0;
            this._switchControlsSmall.UseVisualStyleBackColor = true;
            this._switchControlsSmall.Click += new System.EventHandler(this.OnSwitchSmallClick);
            // 
            // _switchControlsLarge
            // 
            this._switchControlsLarge.Dock = System.Windows.Forms.DockStyle.Fill;
            this._switchControlsLarge.FlatAppearance.BorderSize = 0;
            this._switchControlsLarge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._switchControlsLarge.Image = Images.BitmapImage161;
            this._switchControlsLarge.Location = new System.Drawing.Point(140, 0);
            this._switchControlsLarge.Margin = new System.Windows.Forms.Padding(0);
            this._switchControlsLarge.Name = "_switchControlsLarge";
            this._switchControlsLarge.Size = new System.Drawing.Size(75, 36);
            this._switchControlsLarge.TabIndex = 2;
            this._switchControlsLarge.UseVisualStyleBackColor = true;
            this._switchControlsLarge.Click += new System.EventHandler(this.OnSwitchLargeClick);
            // 
            // PopupNotifyControlContainer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._topTable);
            this.Name = "PopupNotifyControlContainer";
            this.Size = new System.Drawing.Size(582, 36);
            this._topTable.ResumeLayout(false);
            this._btnTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hides the toolbar and stops the timer so it fires only once; auto-hide remains on.
        /// </summary>
        private void OnHideTimerTick(object sender, EventArgs e) {
            try {
                this.Visible = false;
                this._hideTimer.Enabled = false;
            }
            catch(Exception ex) {
                this.handleException(ex);
            }
        }
    }
    /// <summary>
    /// Plain TableLayoutPanel subclass with no added members, used for both grids of the toolbar.
    /// </summary>
    internal class ButtonGridPanel : System.Windows.Forms.TableLayoutPanel {
    }
}
