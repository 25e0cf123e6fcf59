using System.Windows.Forms;

namespace Contacts
{
    public partial class ContactPanel
    {
        private void InitializeComponent()
        {
            this.contactGroupBox = new GroupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lastNameLabel = new Label();
            this.lastNameTextBox = new TextBox();
            this.firstNameLabel = new Label();
            this.firstNameTextBox = new TextBox();
            this.mobilePhoneLabel = new Label();
            this.mobilePhoneTextBox = new TextBox();
            this.homePhoneLabel = new Label();
            this.homePhoneTextBox = new TextBox();
            this.addressLabel = new Label();
            this.addressTextBox = new TextBox();
            this.contactGroupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel: one row of label and text box per contact detail
            //
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.RowCount = 5;
            Label[] labels = { this.lastNameLabel, this.firstNameLabel, this.mobilePhoneLabel, this.homePhoneLabel, this.addressLabel };
            TextBox[] boxes = { this.lastNameTextBox, this.firstNameTextBox, this.mobilePhoneTextBox, this.homePhoneTextBox, this.addressTextBox };
            for (int row = 0; row < labels.Length; row++)
            {
                labels[row].Anchor = AnchorStyles.Left;
                labels[row].AutoSize = true;
                boxes[row].Dock = DockStyle.Fill;
                boxes[row].TabIndex = row;
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                this.tableLayoutPanel.Controls.Add(labels[row], 0, row);
                this.tableLayoutPanel.Controls.Add(boxes[row], 1, row);
            }
            this.addressTextBox.Multiline = true;
            this.addressTextBox.Height = 60;
            //
            // contactGroupBox
            //
            this.contactGroupBox.Controls.Add(this.tableLayoutPanel);
            this.contactGroupBox.Dock = DockStyle.Fill;
            //
            // ContactPanel
            //
            this.Controls.Add(this.contactGroupBox);
            this.Name = "ContactPanel";
            this.Size = new System.Drawing.Size(350, 220);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.contactGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
