/*
 * Edits four power-save options as check boxes and numeric text boxes, and converts them to and
 * from a PowerSaveState. Assigning Settings fills every control and its backing field. Each
 * TextChanged handler stores input that parses, or puts back the last valid value. Reading
 * Settings parses the text boxes into a new PowerSaveState. SetController must be called before a
 * handler can report an exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Dashboard
{
    public class PowerSettingsPanel : UserControl, IApplyResources
    {
        private IAppContext controller;
        /// <summary>
        /// Last value that parsed from each text box. The TextChanged handlers update these and use
        /// them to restore the text when new input fails to parse.
        /// </summary>
        private ushort uartSleepTimeout;
        private uint pulseMin;
        private uint pulseMax;
        private uint minActiveTime;
        private uint minInactiveTime;
        private IContainer components;
        private TableLayoutPanel mainLayout;
        private GroupBox uartWakeGroup;
        private TableLayoutPanel uartWakeLayout;
        private CheckBox uartWakeEnabledCheckBox;
        private Label pulseMinLabel;
        private TextBox pulseMinTextBox;
        private Label pulseMaxLabel;
        private TextBox pulseMaxTextBox;
        private GroupBox uartSleepGroup;
        private TableLayoutPanel uartSleepLayout;
        private CheckBox uartSleepEnabledCheckBox;
        private Label uartSleepTimeoutLabel;
        private TextBox uartSleepTimeoutTextBox;
        private GroupBox externalSleepGroup;
        private TableLayoutPanel externalSleepLayout;
        private CheckBox externalSleepEnabledCheckBox;
        private Label minActiveTimeLabel;
        private TextBox minActiveTimeTextBox;
        private GroupBox externalWakeGroup;
        private TableLayoutPanel externalWakeLayout;
        private CheckBox externalWakeEnabledCheckBox;
        private Label minInactiveTimeLabel;
        private TextBox minInactiveTimeTextBox;

        /// <summary>
        /// InitializeComponent must run first, because the next two calls write into the controls
        /// it creates. Assigning a default PowerSaveState puts a number in every text box, so the
        /// Settings getter has something to parse. These Text assignments also fire the TextChanged
        /// handlers.
        /// </summary>
        public PowerSettingsPanel()
        {
            InitializeComponent();
            ApplyResourceStrings();
            Settings = new PowerSaveState();
        }

        public PowerSaveState Settings
        {
            get
            {
                // Built from the text boxes, not from the backing fields. Each handler puts back
                // unparsable text, so the text normally holds a valid number and Parse does not
                // throw.
                return new PowerSaveState(
                    uartSleepEnabledCheckBox.Checked,
                    ushort.Parse(uartSleepTimeoutTextBox.Text),
                    uartWakeEnabledCheckBox.Checked,
                    uint.Parse(pulseMinTextBox.Text),
                    uint.Parse(pulseMaxTextBox.Text),
                    externalSleepEnabledCheckBox.Checked,
                    uint.Parse(minActiveTimeTextBox.Text),
                    externalWakeEnabledCheckBox.Checked,
                    uint.Parse(minInactiveTimeTextBox.Text));
            }
            set
            {
                // A null value leaves the controls and backing fields unchanged.
                if (!ReferenceEquals(value, null))
                {
                    uartSleepEnabledCheckBox.Checked = value.GetUartSleepEnabled();
                    uartSleepTimeoutTextBox.Text = value.GetUartSleepTimeout().ToString();
                    uartWakeEnabledCheckBox.Checked = value.GetUartWakeEnabled();
                    pulseMinTextBox.Text = value.GetPulseMinimum().ToString();
                    pulseMaxTextBox.Text = value.GetPulseMaximum().ToString();
                    externalSleepEnabledCheckBox.Checked = value.GetExternalSleepEnabled();
                    minActiveTimeTextBox.Text = value.GetMinimumActiveTime().ToString();
                    externalWakeEnabledCheckBox.Checked = value.GetExternalWakeEnabled();
                    minInactiveTimeTextBox.Text = value.GetMinimumInactiveTime().ToString();
                    // Stores the same values directly, so the fields match the new state whether
                    // or not a TextChanged event fired.
                    uartSleepTimeout = value.GetUartSleepTimeout();
                    pulseMin = value.GetPulseMinimum();
                    pulseMax = value.GetPulseMaximum();
                    minActiveTime = value.GetMinimumActiveTime();
                    minInactiveTime = value.GetMinimumInactiveTime();
                }
            }
        }

        /// <summary>
        /// The context is used only by ShowError, so it must be set before any handler can report
        /// an exception.
        /// </summary>
        public void SetController(IAppContext context)
        {
            controller = context;
        }

        public void ApplyResourceStrings()
        {
            externalWakeEnabledCheckBox.Text = Strings.EnabledText;
            minInactiveTimeLabel.Text = Strings.MinInactiveTimeMsText;
            externalWakeGroup.Text = Strings.ExternalWakeText;
            uartWakeEnabledCheckBox.Text = Strings.EnabledText;
            pulseMinLabel.Text = Strings.PulseMinUsecText;
            pulseMaxLabel.Text = Strings.PulseMaxUsecText;
            uartWakeGroup.Text = Strings.UARTWakeText;
            uartSleepEnabledCheckBox.Text = Strings.EnabledText;
            uartSleepTimeoutLabel.Text = Strings.TimeoutSecText;
            uartSleepGroup.Text = Strings.UARTSleepText;
            externalSleepEnabledCheckBox.Text = Strings.EnabledText;
            minActiveTimeLabel.Text = Strings.MinActiveTimeMsText;
            externalSleepGroup.Text = Strings.ExternalSleepText;
        }

        private void ShowError(Exception ex)
        {
            controller.ErrorBanner.DisplayError(ex);
        }

        private void UartSleepTimeoutTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ushort value;
                // Example: the stored timeout is 30 and the user types 70000, or clears the box.
                // TryParse fails, since a ushort holds 0 to 65535, so the text is set back to
                // "30". That assignment raises TextChanged again; "30" parses, and the recursion
                // ends after one extra call.
                if (ushort.TryParse(uartSleepTimeoutTextBox.Text, out value))
                    uartSleepTimeout = value;
                else
                    uartSleepTimeoutTextBox.Text = uartSleepTimeout.ToString();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void PulseMinTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                uint value;
                // Same pattern as the timeout handler, over the uint range 0 to 4294967295. Text
                // such as "-5" or a blank box is put back as well.
                if (uint.TryParse(pulseMinTextBox.Text, out value))
                    pulseMin = value;
                else
                    pulseMinTextBox.Text = pulseMin.ToString();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void PulseMaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                uint value;
                if (uint.TryParse(pulseMaxTextBox.Text, out value))
                    pulseMax = value;
                else
                    pulseMaxTextBox.Text = pulseMax.ToString();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void MinActiveTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                uint value;
                if (uint.TryParse(minActiveTimeTextBox.Text, out value))
                    minActiveTime = value;
                else
                    minActiveTimeTextBox.Text = minActiveTime.ToString();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void MinInactiveTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                uint value;
                if (uint.TryParse(minInactiveTimeTextBox.Text, out value))
                    minInactiveTime = value;
                else
                    minInactiveTimeTextBox.Text = minInactiveTime.ToString();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Disposes the designer container only when called through Dispose(). The base class
        /// handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the four groups in one row of equal 25 percent columns: UART sleep, UART wake,
        /// external sleep, external wake. Each inner table ends in a 100 percent row that takes the
        /// spare height, which keeps the inputs at the top. Layout stays suspended until all
        /// controls are added. The captions set here are replaced by ApplyResourceStrings.
        /// </summary>
        private void InitializeComponent()
        {
            mainLayout = new TableLayoutPanel();
            externalWakeGroup = new GroupBox();
            externalWakeLayout = new TableLayoutPanel();
            externalWakeEnabledCheckBox = new CheckBox();
            minInactiveTimeLabel = new Label();
            minInactiveTimeTextBox = new TextBox();
            uartWakeGroup = new GroupBox();
            uartWakeLayout = new TableLayoutPanel();
            uartWakeEnabledCheckBox = new CheckBox();
            pulseMinLabel = new Label();
            pulseMinTextBox = new TextBox();
            pulseMaxLabel = new Label();
            pulseMaxTextBox = new TextBox();
            uartSleepGroup = new GroupBox();
            uartSleepLayout = new TableLayoutPanel();
            uartSleepEnabledCheckBox = new CheckBox();
            uartSleepTimeoutLabel = new Label();
            uartSleepTimeoutTextBox = new TextBox();
            externalSleepGroup = new GroupBox();
            externalSleepLayout = new TableLayoutPanel();
            externalSleepEnabledCheckBox = new CheckBox();
            minActiveTimeLabel = new Label();
            minActiveTimeTextBox = new TextBox();
            mainLayout.SuspendLayout();
            externalWakeGroup.SuspendLayout();
            externalWakeLayout.SuspendLayout();
            uartWakeGroup.SuspendLayout();
            uartWakeLayout.SuspendLayout();
            uartSleepGroup.SuspendLayout();
            uartSleepLayout.SuspendLayout();
            externalSleepGroup.SuspendLayout();
            externalSleepLayout.SuspendLayout();
            SuspendLayout();

            mainLayout.ColumnCount = 4;
            mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            mainLayout.Controls.Add(externalWakeGroup, 3, 0);
            mainLayout.Controls.Add(uartWakeGroup, 1, 0);
            mainLayout.Controls.Add(uartSleepGroup, 0, 0);
            mainLayout.Controls.Add(externalSleepGroup, 2, 0);
            mainLayout.Dock = DockStyle.Fill;
            mainLayout.Location = new Point(0, 0);
            mainLayout.Margin = new Padding(4, 4, 4, 4);
            mainLayout.Name = App.PayloadLoader.dcp();
            mainLayout.RowCount = 1;
            mainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            mainLayout.Size = new Size(777, 217);
            mainLayout.TabIndex = 0;

            externalWakeGroup.Controls.Add(externalWakeLayout);
            externalWakeGroup.Dock = DockStyle.Fill;
            externalWakeGroup.Location = new Point(585, 0);
            externalWakeGroup.Margin = new Padding(3, 0, 0, 0);
            externalWakeGroup.Name = App.PayloadLoader.dpx();
            externalWakeGroup.Padding = new Padding(8, 7, 8, 7);
            externalWakeGroup.Size = new Size(192, 217);
            externalWakeGroup.TabIndex = 3;
            externalWakeGroup.TabStop = false;
            externalWakeGroup.Text = App.PayloadLoader.dpy();

            externalWakeLayout.ColumnCount = 1;
            externalWakeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            externalWakeLayout.Controls.Add(externalWakeEnabledCheckBox, 0, 0);
            externalWakeLayout.Controls.Add(minInactiveTimeLabel, 0, 1);
            externalWakeLayout.Controls.Add(minInactiveTimeTextBox, 0, 2);
            externalWakeLayout.Dock = DockStyle.Fill;
            externalWakeLayout.Location = new Point(8, 20);
            externalWakeLayout.Margin = new Padding(4, 4, 4, 4);
            externalWakeLayout.Name = App.PayloadLoader.dpz();
            externalWakeLayout.RowCount = 4;
            externalWakeLayout.RowStyles.Add(new RowStyle());
            externalWakeLayout.RowStyles.Add(new RowStyle());
            externalWakeLayout.RowStyles.Add(new RowStyle());
            externalWakeLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            externalWakeLayout.Size = new Size(176, 190);
            externalWakeLayout.TabIndex = 0;

            externalWakeEnabledCheckBox.AutoSize = true;
            externalWakeEnabledCheckBox.ImeMode = ImeMode.NoControl;
            externalWakeEnabledCheckBox.Location = new Point(4, 4);
            externalWakeEnabledCheckBox.Margin = new Padding(4, 4, 4, 4);
            externalWakeEnabledCheckBox.Name = App.PayloadLoader.dqa();
            externalWakeEnabledCheckBox.Size = new Size(65, 17);
            externalWakeEnabledCheckBox.TabIndex = 0;
            externalWakeEnabledCheckBox.Text = App.PayloadLoader.djp();
            externalWakeEnabledCheckBox.UseVisualStyleBackColor = true;

            minInactiveTimeLabel.AutoSize = true;
            minInactiveTimeLabel.ImeMode = ImeMode.NoControl;
            minInactiveTimeLabel.Location = new Point(4, 25);
            minInactiveTimeLabel.Margin = new Padding(4, 0, 4, 0);
            minInactiveTimeLabel.Name = App.PayloadLoader.dqb();
            minInactiveTimeLabel.Padding = new Padding(0, 12, 0, 0);
            minInactiveTimeLabel.Size = new Size(113, 25);
            minInactiveTimeLabel.TabIndex = 1;
            minInactiveTimeLabel.Text = App.PayloadLoader.dqc();

            minInactiveTimeTextBox.Dock = DockStyle.Fill;
            minInactiveTimeTextBox.Location = new Point(4, 54);
            minInactiveTimeTextBox.Margin = new Padding(4, 4, 4, 4);
            minInactiveTimeTextBox.Name = App.PayloadLoader.dqd();
            minInactiveTimeTextBox.Size = new Size(168, 20);
            minInactiveTimeTextBox.TabIndex = 2;
            minInactiveTimeTextBox.TextChanged += new EventHandler(MinInactiveTimeTextBox_TextChanged);

            uartWakeGroup.Controls.Add(uartWakeLayout);
            uartWakeGroup.Dock = DockStyle.Fill;
            uartWakeGroup.Location = new Point(197, 0);
            uartWakeGroup.Margin = new Padding(3, 0, 3, 0);
            uartWakeGroup.Name = App.PayloadLoader.dqe();
            uartWakeGroup.Padding = new Padding(8, 7, 8, 7);
            uartWakeGroup.Size = new Size(188, 217);
            uartWakeGroup.TabIndex = 0;
            uartWakeGroup.TabStop = false;
            uartWakeGroup.Text = App.PayloadLoader.dqf();

            uartWakeLayout.ColumnCount = 1;
            uartWakeLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            uartWakeLayout.Controls.Add(uartWakeEnabledCheckBox, 0, 0);
            uartWakeLayout.Controls.Add(pulseMinLabel, 0, 1);
            uartWakeLayout.Controls.Add(pulseMinTextBox, 0, 2);
            uartWakeLayout.Controls.Add(pulseMaxLabel, 0, 3);
            uartWakeLayout.Controls.Add(pulseMaxTextBox, 0, 4);
            uartWakeLayout.Dock = DockStyle.Fill;
            uartWakeLayout.Location = new Point(8, 20);
            uartWakeLayout.Margin = new Padding(4, 4, 4, 4);
            uartWakeLayout.Name = App.PayloadLoader.djw();
            uartWakeLayout.RowCount = 6;
            uartWakeLayout.RowStyles.Add(new RowStyle());
            uartWakeLayout.RowStyles.Add(new RowStyle());
            uartWakeLayout.RowStyles.Add(new RowStyle());
            uartWakeLayout.RowStyles.Add(new RowStyle());
            uartWakeLayout.RowStyles.Add(new RowStyle());
            uartWakeLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            uartWakeLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
            uartWakeLayout.Size = new Size(172, 190);
            uartWakeLayout.TabIndex = 0;

            uartWakeEnabledCheckBox.AutoSize = true;
            uartWakeEnabledCheckBox.Dock = DockStyle.Fill;
            uartWakeEnabledCheckBox.Location = new Point(4, 4);
            uartWakeEnabledCheckBox.Margin = new Padding(4, 4, 4, 4);
            uartWakeEnabledCheckBox.Name = App.PayloadLoader.dqg();
            uartWakeEnabledCheckBox.Size = new Size(164, 17);
            uartWakeEnabledCheckBox.TabIndex = 0;
            uartWakeEnabledCheckBox.Text = App.PayloadLoader.djp();
            uartWakeEnabledCheckBox.UseVisualStyleBackColor = true;

            pulseMinLabel.AutoSize = true;
            pulseMinLabel.Dock = DockStyle.Fill;
            pulseMinLabel.Location = new Point(4, 25);
            pulseMinLabel.Margin = new Padding(4, 0, 4, 0);
            pulseMinLabel.Name = App.PayloadLoader.dqh();
            pulseMinLabel.Padding = new Padding(0, 12, 0, 0);
            pulseMinLabel.Size = new Size(164, 25);
            pulseMinLabel.TabIndex = 1;
            pulseMinLabel.Text = App.PayloadLoader.dqi();

            pulseMinTextBox.Dock = DockStyle.Fill;
            pulseMinTextBox.Location = new Point(4, 54);
            pulseMinTextBox.Margin = new Padding(4, 4, 4, 4);
            pulseMinTextBox.Name = App.PayloadLoader.dqj();
            pulseMinTextBox.Size = new Size(164, 20);
            pulseMinTextBox.TabIndex = 2;
            pulseMinTextBox.TextChanged += new EventHandler(PulseMinTextBox_TextChanged);

            pulseMaxLabel.AutoSize = true;
            pulseMaxLabel.Dock = DockStyle.Fill;
            pulseMaxLabel.Location = new Point(4, 78);
            pulseMaxLabel.Margin = new Padding(4, 0, 4, 0);
            pulseMaxLabel.Name = App.PayloadLoader.dqk();
            pulseMaxLabel.Padding = new Padding(0, 12, 0, 0);
            pulseMaxLabel.Size = new Size(164, 25);
            pulseMaxLabel.TabIndex = 3;
            pulseMaxLabel.Text = App.PayloadLoader.dql();

            pulseMaxTextBox.Dock = DockStyle.Fill;
            pulseMaxTextBox.Location = new Point(4, 107);
            pulseMaxTextBox.Margin = new Padding(4, 4, 4, 4);
            pulseMaxTextBox.Name = App.PayloadLoader.dqm();
            pulseMaxTextBox.Size = new Size(164, 20);
            pulseMaxTextBox.TabIndex = 4;
            pulseMaxTextBox.TextChanged += new EventHandler(PulseMaxTextBox_TextChanged);

            uartSleepGroup.Controls.Add(uartSleepLayout);
            uartSleepGroup.Dock = DockStyle.Fill;
            uartSleepGroup.Location = new Point(0, 0);
            uartSleepGroup.Margin = new Padding(0, 0, 3, 0);
            uartSleepGroup.Name = App.PayloadLoader.dqn();
            uartSleepGroup.Padding = new Padding(8, 7, 8, 7);
            uartSleepGroup.Size = new Size(191, 217);
            uartSleepGroup.TabIndex = 1;
            uartSleepGroup.TabStop = false;
            uartSleepGroup.Text = App.PayloadLoader.dqo();

            uartSleepLayout.ColumnCount = 1;
            uartSleepLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            uartSleepLayout.Controls.Add(uartSleepEnabledCheckBox, 0, 0);
            uartSleepLayout.Controls.Add(uartSleepTimeoutLabel, 0, 1);
            uartSleepLayout.Controls.Add(uartSleepTimeoutTextBox, 0, 2);
            uartSleepLayout.Dock = DockStyle.Fill;
            uartSleepLayout.Location = new Point(8, 20);
            uartSleepLayout.Margin = new Padding(4, 4, 4, 4);
            uartSleepLayout.Name = App.PayloadLoader.dqp();
            uartSleepLayout.RowCount = 4;
            uartSleepLayout.RowStyles.Add(new RowStyle());
            uartSleepLayout.RowStyles.Add(new RowStyle());
            uartSleepLayout.RowStyles.Add(new RowStyle());
            uartSleepLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            uartSleepLayout.Size = new Size(175, 190);
            uartSleepLayout.TabIndex = 0;

            uartSleepEnabledCheckBox.AutoSize = true;
            uartSleepEnabledCheckBox.Location = new Point(4, 4);
            uartSleepEnabledCheckBox.Margin = new Padding(4, 4, 4, 4);
            uartSleepEnabledCheckBox.Name = App.PayloadLoader.dqq();
            uartSleepEnabledCheckBox.Size = new Size(65, 17);
            uartSleepEnabledCheckBox.TabIndex = 0;
            uartSleepEnabledCheckBox.Text = App.PayloadLoader.djp();
            uartSleepEnabledCheckBox.UseVisualStyleBackColor = true;

            uartSleepTimeoutLabel.AutoSize = true;
            uartSleepTimeoutLabel.Dock = DockStyle.Fill;
            uartSleepTimeoutLabel.Location = new Point(4, 25);
            uartSleepTimeoutLabel.Margin = new Padding(4, 0, 4, 0);
            uartSleepTimeoutLabel.Name = App.PayloadLoader.dqr();
            uartSleepTimeoutLabel.Padding = new Padding(0, 12, 0, 0);
            uartSleepTimeoutLabel.Size = new Size(167, 25);
            uartSleepTimeoutLabel.TabIndex = 1;
            uartSleepTimeoutLabel.Text = App.PayloadLoader.dqs();

            uartSleepTimeoutTextBox.Dock = DockStyle.Fill;
            uartSleepTimeoutTextBox.Location = new Point(4, 54);
            uartSleepTimeoutTextBox.Margin = new Padding(4, 4, 4, 4);
            uartSleepTimeoutTextBox.Name = App.PayloadLoader.dqt();
            uartSleepTimeoutTextBox.Size = new Size(167, 20);
            uartSleepTimeoutTextBox.TabIndex = 2;
            uartSleepTimeoutTextBox.TextChanged += new EventHandler(UartSleepTimeoutTextBox_TextChanged);

            externalSleepGroup.Controls.Add(externalSleepLayout);
            externalSleepGroup.Dock = DockStyle.Fill;
            externalSleepGroup.Location = new Point(391, 0);
            externalSleepGroup.Margin = new Padding(3, 0, 3, 0);
            externalSleepGroup.Name = App.PayloadLoader.dqu();
            externalSleepGroup.Padding = new Padding(8, 7, 8, 7);
            externalSleepGroup.Size = new Size(188, 217);
            externalSleepGroup.TabIndex = 2;
            externalSleepGroup.TabStop = false;
            externalSleepGroup.Text = App.PayloadLoader.dqv();

            externalSleepLayout.ColumnCount = 1;
            externalSleepLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            externalSleepLayout.Controls.Add(externalSleepEnabledCheckBox, 0, 0);
            externalSleepLayout.Controls.Add(minActiveTimeLabel, 0, 1);
            externalSleepLayout.Controls.Add(minActiveTimeTextBox, 0, 2);
            externalSleepLayout.Dock = DockStyle.Fill;
            externalSleepLayout.Location = new Point(8, 20);
            externalSleepLayout.Margin = new Padding(4, 4, 4, 4);
            externalSleepLayout.Name = App.PayloadLoader.dqw();
            externalSleepLayout.RowCount = 4;
            externalSleepLayout.RowStyles.Add(new RowStyle());
            externalSleepLayout.RowStyles.Add(new RowStyle());
            externalSleepLayout.RowStyles.Add(new RowStyle());
            externalSleepLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            externalSleepLayout.Size = new Size(172, 190);
            externalSleepLayout.TabIndex = 0;

            externalSleepEnabledCheckBox.AutoSize = true;
            externalSleepEnabledCheckBox.Location = new Point(4, 4);
            externalSleepEnabledCheckBox.Margin = new Padding(4, 4, 4, 4);
            externalSleepEnabledCheckBox.Name = App.PayloadLoader.dqx();
            externalSleepEnabledCheckBox.Size = new Size(65, 17);
            externalSleepEnabledCheckBox.TabIndex = 0;
            externalSleepEnabledCheckBox.Text = App.PayloadLoader.djp();
            externalSleepEnabledCheckBox.UseVisualStyleBackColor = true;

            minActiveTimeLabel.AutoSize = true;
            minActiveTimeLabel.Location = new Point(4, 25);
            minActiveTimeLabel.Margin = new Padding(4, 0, 4, 0);
            minActiveTimeLabel.Name = App.PayloadLoader.dqy();
            minActiveTimeLabel.Padding = new Padding(0, 12, 0, 0);
            minActiveTimeLabel.Size = new Size(105, 25);
            minActiveTimeLabel.TabIndex = 1;
            minActiveTimeLabel.Text = App.PayloadLoader.dqz();

            minActiveTimeTextBox.Dock = DockStyle.Fill;
            minActiveTimeTextBox.Location = new Point(4, 54);
            minActiveTimeTextBox.Margin = new Padding(4, 4, 4, 4);
            minActiveTimeTextBox.Name = App.PayloadLoader.dra();
            minActiveTimeTextBox.Size = new Size(164, 20);
            minActiveTimeTextBox.TabIndex = 2;
            minActiveTimeTextBox.TextChanged += new EventHandler(MinActiveTimeTextBox_TextChanged);

            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainLayout);
            Margin = new Padding(4, 4, 4, 4);
            Name = App.PayloadLoader.drb();
            Size = new Size(777, 217);
            mainLayout.ResumeLayout(false);
            externalWakeGroup.ResumeLayout(false);
            externalWakeLayout.ResumeLayout(false);
            externalWakeLayout.PerformLayout();
            uartWakeGroup.ResumeLayout(false);
            uartWakeLayout.ResumeLayout(false);
            uartWakeLayout.PerformLayout();
            uartSleepGroup.ResumeLayout(false);
            uartSleepLayout.ResumeLayout(false);
            uartSleepLayout.PerformLayout();
            externalSleepGroup.ResumeLayout(false);
            externalSleepLayout.ResumeLayout(false);
            externalSleepLayout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
