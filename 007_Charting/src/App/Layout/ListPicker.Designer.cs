using System.Windows.Forms;

namespace App.Layout
{
    public partial class ListPicker
    {
        private void InitializeComponent()
        {
            this.listBox = new ListBox();
            this.SuspendLayout();
            //
            // listBox
            //
            this.listBox.Dock = DockStyle.Fill;
            this.listBox.IntegralHeight = false;
            this.listBox.Name = "listBox";
            this.listBox.TabIndex = 0;
            //
            // ListPicker
            //
            this.Controls.Add(this.listBox);
            this.Name = "ListPicker";
            this.Size = new System.Drawing.Size(250, 300);
            this.ResumeLayout(false);
        }
    }
}
