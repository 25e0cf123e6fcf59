using System.Windows.Forms;

namespace Contacts
{
	public partial class WheelSizeControl
	{
		private void InitializeComponent()
		{
			this.mainTableLayoutPanel = new TableLayoutPanel();
			this.wheelsGroupBox = new GroupBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.widthMMLabel = new Label();
			this.textBox5 = new TextBox();
			this.ratioPercentLabel = new Label();
			this.textBox6 = new TextBox();
			this.rimDiameterLabel = new Label();
			this.textBox7 = new TextBox();
			this.totalDiameterLabel = new Label();
			this.textBox2 = new TextBox();
			this.sizeGroupBox = new GroupBox();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.massLabel = new Label();
			this.textBox1 = new TextBox();
			this.heightLabel = new Label();
			this.textBox3 = new TextBox();
			this.widthLabel = new Label();
			this.textBox4 = new TextBox();
			this.mainTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// tableLayoutPanel1: the wheel's tyre width, aspect ratio, rim and total diameter
			//
			AddRows(this.tableLayoutPanel1,
				new Label[] { this.widthMMLabel, this.ratioPercentLabel, this.rimDiameterLabel, this.totalDiameterLabel },
				new TextBox[] { this.textBox5, this.textBox6, this.textBox7, this.textBox2 });
			this.wheelsGroupBox.Controls.Add(this.tableLayoutPanel1);
			this.wheelsGroupBox.Dock = DockStyle.Fill;
			//
			// tableLayoutPanel2: the vehicle's mass, height and width
			//
			AddRows(this.tableLayoutPanel2,
				new Label[] { this.massLabel, this.heightLabel, this.widthLabel },
				new TextBox[] { this.textBox1, this.textBox3, this.textBox4 });
			this.sizeGroupBox.Controls.Add(this.tableLayoutPanel2);
			this.sizeGroupBox.Dock = DockStyle.Fill;
			//
			// mainTableLayoutPanel
			//
			this.mainTableLayoutPanel.ColumnCount = 1;
			this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.mainTableLayoutPanel.Controls.Add(this.wheelsGroupBox, 0, 0);
			this.mainTableLayoutPanel.Controls.Add(this.sizeGroupBox, 0, 1);
			this.mainTableLayoutPanel.Dock = DockStyle.Fill;
			this.mainTableLayoutPanel.RowCount = 2;
			this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
			this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
			//
			// WheelSizeControl
			//
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Name = "WheelSizeControl";
			this.Size = new System.Drawing.Size(300, 280);
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private static void AddRows(TableLayoutPanel panel, Label[] labels, TextBox[] boxes)
		{
			panel.ColumnCount = 2;
			panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
			panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
			panel.Dock = DockStyle.Fill;
			panel.RowCount = labels.Length;
			for (int row = 0; row < labels.Length; row++)
			{
				labels[row].Anchor = AnchorStyles.Left;
				labels[row].AutoSize = true;
				boxes[row].Dock = DockStyle.Fill;
				boxes[row].TabIndex = row;
				panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				panel.Controls.Add(labels[row], 0, row);
				panel.Controls.Add(boxes[row], 1, row);
			}
		}
	}
}
