using System.Windows.Forms;

namespace ResultControls
{
    /// <summary>
    /// Asks for the description a result is stored under, starting from a default one.
    /// </summary>
    public class ResultPropertiesControl : UserControl
    {
        private readonly TextBox descriptionTextBox;

        public ResultPropertiesControl()
        {
            this.descriptionTextBox = new TextBox();
            this.descriptionTextBox.Dock = DockStyle.Top;
            this.Controls.Add(this.descriptionTextBox);
            this.Padding = new Padding(8);
            this.Size = new System.Drawing.Size(320, 40);
        }

        public void SetDefaultDescription(string description)
        {
            this.descriptionTextBox.Text = description;
            this.descriptionTextBox.SelectAll();
        }

        public string GetDescription()
        {
            return this.descriptionTextBox.Text;
        }
    }
}
