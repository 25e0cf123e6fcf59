/*
 * Shows a row of text cells in a one-row table, drawn over a vertical gradient that is darkest in
 * the middle. ColumnLayoutControl takes TimedTextControl cells and gives each one a column whose
 * sizing depends on the cell's SizeMode. A TimedTextControl either hosts a centered label, which
 * resizes the cell whenever Text is set, or another control passed to SetHostedControl. In Full
 * mode a five-second timer rewrites Text with the current short time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App;

namespace Options
{
    public class ColumnLayoutControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;

        public ColumnLayoutControl()
        {
            InitializeComponent();
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Rebuilds the column styles from scratch, one per cell in array order, and puts each cell
        /// in row 0 of its own column. Suspending layout around the loop keeps the table from
        /// laying out again after every style and control is added.
        /// </summary>
        public void ArrangeColumns(TimedTextControl[] columns)
        {
            int column = 0;
            tableLayoutPanel.SuspendLayout();
            tableLayoutPanel.ColumnStyles.Clear();
            tableLayoutPanel.ColumnCount = columns.Length;
            foreach (TimedTextControl control in columns)
            {
                // Disabled cells get an AutoSize column that fits their own width. Enabled cells
                // fill a Percent column, and Percent columns share the leftover width in
                // proportion, so two Enabled cells at 100 each get half.
                if (control.SizeMode == Availability.Disabled)
                {
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                }
                else if (control.SizeMode == Availability.Enabled)
                {
                    control.Dock = DockStyle.Fill;
                    tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
                }
                tableLayoutPanel.Controls.Add(control, column, 0);
                column++;
            }
            tableLayoutPanel.ResumeLayout();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);
                // A gradient brush can't be built over an empty rectangle, so a zero-sized control
                // keeps only the base background.
                if (DisplayRectangle.Width == 0 || DisplayRectangle.Height == 0)
                {
                    return;
                }
                Graphics graphics = e.Graphics;
                Color middleColor = Color.FromArgb(220, 220, 220);
                // The two bands overlap to hide the seam. At height 40 the upper band covers y 0
                // to 25 and the lower band covers y 18 to 40, and both reach the light gray near
                // the middle.
                Rectangle rectangle = new Rectangle(0, 0, DisplayRectangle.Width, DisplayRectangle.Height / 2 + 5);
                using (LinearGradientBrush upperBrush = new LinearGradientBrush(rectangle, SystemColors.Control, middleColor, LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(upperBrush, rectangle);
                }
                rectangle = new Rectangle(0, DisplayRectangle.Height / 2 - 2, DisplayRectangle.Width, DisplayRectangle.Height / 2 + 2);
                using (LinearGradientBrush lowerBrush = new LinearGradientBrush(rectangle, middleColor, SystemColors.Control, LinearGradientMode.Vertical))
                {
                    graphics.FillRectangle(lowerBrush, rectangle);
                }
            }
            catch
            {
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

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            SuspendLayout();
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Margin = new Padding(10, 0, 0, 10);
            tableLayoutPanel.Name = PayloadLoader.dgc();
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel.Size = new Size(150, 36);
            tableLayoutPanel.TabIndex = 0;
            AutoScaleDimensions = new SizeF(12f, 25f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Name = PayloadLoader.gjg();
            Size = new Size(150, 36);
            ResumeLayout(false);
        }
    }

    public class TimedTextControl : UserControl
    {
        private Label textLabel;
        private Availability sizeMode;
        private IContainer components;

        public TimedTextControl(ScanDepth mode)
        {
            InitializeComponent();
            // Only Quick and Full get a label. Any other mode leaves textLabel null, and Text then
            // only stores the value.
            if (mode == ScanDepth.Quick || mode == ScanDepth.Full)
            {
                textLabel = new Label()
                {
                    Dock = DockStyle.Fill,
                    AutoSize = true,
                    Visible = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.Transparent,
                    Padding = new Padding(0, 2, 0, 0),
                    Margin = new Padding(0)
                };
                Controls.Add(textLabel);
                if (mode == ScanDepth.Full)
                {
                    // The first tick comes after 5000 ms, so the clock text stays empty until then
                    // unless Text is set directly.
                    Timer timer = new Timer() { Interval = 5000, Enabled = true };
                    timer.Tick += Timer_Tick;
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                Text = DateTime.Now.ToShortTimeString();
            }
            catch
            {
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The control takes the label's auto-sized size. The label's minimum width only
                // ever grows, so it never narrows for shorter text: after "12:05 PM" and then
                // "1:05 PM" it keeps the wider width.
                base.Text = value;
                if (textLabel != null)
                {
                    textLabel.Text = value;
                    Width = textLabel.Width;
                    Height = textLabel.Height;
                    textLabel.MinimumSize = new Size(Math.Max(textLabel.MinimumSize.Width, textLabel.Width), textLabel.Height);
                }
            }
        }

        /// <summary>
        /// Returns the first child, which is the constructor's label or the control passed to
        /// SetHostedControl, or null when there is no child.
        /// </summary>
        public Control HostedControl
        {
            get
            {
                if (Controls.Count == 0)
                {
                    return null;
                }
                return Controls[0];
            }
        }

        public Availability SizeMode
        {
            get
            {
                return sizeMode;
            }
            set
            {
                // Only a real change turns AutoSize off on a hosted Label, so the label takes the
                // size the layout gives it rather than the size of its text. Nothing here turns
                // AutoSize back on.
                if (sizeMode != value)
                {
                    sizeMode = value;
                    Label label = HostedControl as Label;
                    if (label != null)
                    {
                        label.AutoSize = false;
                    }
                }
            }
        }

        public void SetHostedControl(Control control)
        {
            // Removes every existing child, including a label made by the constructor, and sizes
            // the cell to the new control's current size. A null argument leaves the cell empty at
            // its current size.
            Controls.Clear();
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                Width = control.Width;
                Height = control.Height;
                Controls.Add(control);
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

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(12f, 25f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Name = PayloadLoader.gjf();
            Size = new Size(0, 0);
            ResumeLayout(false);
        }
    }
}
