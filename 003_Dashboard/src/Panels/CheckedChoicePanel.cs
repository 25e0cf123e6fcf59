using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Panels
{
    /// <summary>
    /// A caption over a list of check boxes, one per choice; the given choices start checked.
    /// </summary>
    public class CheckedChoicePanel : UserControl
    {
        private readonly CheckedListBox list = new CheckedListBox();

        public CheckedChoicePanel(string[] choices, string caption, string[] checkedChoices)
        {
            Label label = new Label();
            label.Text = caption;
            label.Dock = DockStyle.Top;
            label.AutoSize = true;
            list.Dock = DockStyle.Fill;
            list.CheckOnClick = true;
            foreach (string choice in choices)
            {
                list.Items.Add(choice, Array.IndexOf(checkedChoices, choice) >= 0);
            }
            Controls.Add(list);
            Controls.Add(label);
        }

        public string[] GetCheckedItems()
        {
            List<string> items = new List<string>();
            foreach (object item in list.CheckedItems)
            {
                items.Add((string)item);
            }
            return items.ToArray();
        }
    }
}
