/*
 * Edits the host address and port held in the context's toolbar general values, writing each field
 * back as soon as it parses. LoadSettings must run before any edit, since it supplies the context
 * the change handlers write to. A field that fails to parse is marked through errorHighlighter and
 * the previously stored value stays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Resources;
using System.Net;
using __ne77b9a9ae9e30b0dbdb6f510;

namespace Dashboard
{
    public partial class TcpIpSettingsControl : UserControl, WelmeBex.Resources.IApplyResources
    {
        /// <summary>
        /// Null until LoadSettings runs; the handlers and HandleError all dereference it.
        /// </summary>
        private IAppContext obdState;
        private ErrorHighlighter errorHighlighter;
        private IContainer components;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private WelmeBex.Controls.IPAddressControl ipAddressControl1;
        private Label label1;
        private Label label2;
        private TextBox tbPort;

        public TcpIpSettingsControl()
        {
            this.errorHighlighter = new ErrorHighlighter();
            InitializeComponent();
            ApplyResourceStrings();
            // Subscribed after InitializeComponent, so the IPAddress assigned there never reaches
            // this handler.
            ipAddressControl1.FieldChanged += new EventHandler<WelmeBex.Controls.FieldChangedEventArgs>(interfaceControl1_FieldChanged);
        }

        public void LoadSettings(IAppContext OBDState)
        {
            // Assigned before the text box is filled because setting tbPort.Text raises
            // TextChanged, whose handler writes the port back through obdState.
            obdState = OBDState;
            ipAddressControl1.IPAddress = obdState.Toolbar.General.Values.GetAddress();
            tbPort.Text = obdState.Toolbar.General.Values.GetPort().ToString();
        }

        public void ApplyResourceStrings()
        {
            // Overwrites the captions InitializeComponent assigns, so it must run after it.
            label2.Text = WelmeBex.Resources.General.Strings.PortText;
            label1.Text = WelmeBex.Resources.General.Strings.IpAddressText;
            groupBox1.Text = WelmeBex.Resources.General.Strings.TcpIpSettingsText;
        }

        private void HandleError(Exception ex)
        {
            obdState.ErrorBanner.DisplayError(ex);
        }


        private void tbPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
            
                int val;

                // Any value int.TryParse accepts is stored, for example "8080"; text such as "80a"
                // or an empty box marks the field and leaves the stored port unchanged.
                if (int.TryParse(tbPort.Text, out val))
                {
                    obdState.Toolbar.General.Values.SetPort(val);
                    errorHighlighter.__ndbc1b4c900ffe48d575b5da5(tbPort);
                }
                else
                    errorHighlighter.__n4bf5122f344554c53bde2ebb(tbPort, (string)null);


            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Only a complete four-part address that IPAddress.TryParse accepts is stored; a partial
        /// entry leaves the previous stored address in place and marks the control.
        /// </summary>
        private void interfaceControl1_FieldChanged(object sender, WelmeBex.Controls.FieldChangedEventArgs e)
        {
            try
            {
                IPAddress val = ipAddressControl1.IPAddress;

                if (val != null)
                {
                    obdState.Toolbar.General.Values.SetAddress(val);
                    errorHighlighter.__ndbc1b4c900ffe48d575b5da5(ipAddressControl1);
                }
                else
                    errorHighlighter.__n4bf5122f344554c53bde2ebb(ipAddressControl1, (string)null);

            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table with labels in a fixed 100-pixel left column, the address
        /// control in row 0 and the port box in row 1. TextChanged is attached after tbPort.Text is
        /// set, so the initial text does not run the handler before a context exists.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TcpIpSettingsControl));
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.ipAddressControl1 = new WelmeBex.Controls.IPAddressControl();
            this.tbPort = new TextBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Margin = new Padding(4, 4, 4, 4);
            this.groupBox1.Name = global::App.PayloadLoader.dhf();
            this.groupBox1.Padding = new Padding(4, 4, 4, 4);
            this.groupBox1.Size = new Size(391, 170);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = global::App.PayloadLoader.djb();
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ipAddressControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbPort, 1, 1);
            this.tableLayoutPanel1.Location = new Point(20, 42);
            this.tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = global::App.PayloadLoader.djc();
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(261, 89);
            this.tableLayoutPanel1.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(4, 25);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = global::App.PayloadLoader.djd();
            this.label2.Size = new Size(92, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = global::App.PayloadLoader.dje();
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(4, 0);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = global::App.PayloadLoader.djf();
            this.label1.Size = new Size(92, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = global::App.PayloadLoader.djg();
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.ipAddressControl1.IPAddress = (IPAddress)resources.GetObject(global::App.PayloadLoader.djh());
            ((Control)this.ipAddressControl1).Location = new Point(104, 4);
            ((Control)this.ipAddressControl1).Margin = new Padding(4, 4, 4, 4);
            ((Control)this.ipAddressControl1).Name = global::App.PayloadLoader.dji();
            ((Control)this.ipAddressControl1).Size = new Size(132, 20);
            ((Control)this.ipAddressControl1).TabIndex = 0;
            ((Control)this.ipAddressControl1).Text = global::App.PayloadLoader.djj();
            this.tbPort.Location = new Point(104, 29);
            this.tbPort.Margin = new Padding(4, 4, 4, 4);
            this.tbPort.Name = global::App.PayloadLoader.djk();
            this.tbPort.Size = new Size(132, 20);
            this.tbPort.TabIndex = 5;
            this.tbPort.Text = global::App.PayloadLoader.djl();
            this.tbPort.TextChanged += new EventHandler(this.tbPort_TextChanged);
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = global::App.PayloadLoader.djm();
            this.Size = new Size(391, 170);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
