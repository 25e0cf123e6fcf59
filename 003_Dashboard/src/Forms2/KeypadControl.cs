using System;
using System.Windows.Forms;

namespace Forms2
{
    /// <summary>
    /// A keypad: the digits, Clear and Backspace, laid out like a phone's keys with the digits
    /// 7 to 9 on top.
    /// </summary>
    public class KeypadControl : UserControl
    {
        private static readonly Key[] Layout = new Key[]
        {
            Key.Seven, Key.Eight, Key.Nine,
            Key.Four, Key.Five, Key.Six,
            Key.One, Key.Two, Key.Three,
            Key.Clear, Key.Zero, Key.Backspace
        };

        /// <summary>
        /// Raised when a key of the pad is clicked.
        /// </summary>
        public event EventHandler<KeypadEventArgs> KeyPressed;

        public KeypadControl()
        {
            TableLayoutPanel grid = new TableLayoutPanel();
            grid.Dock = DockStyle.Fill;
            grid.ColumnCount = 3;
            grid.RowCount = Layout.Length / 3;
            for (int column = 0; column < grid.ColumnCount; column++)
            {
                grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / grid.ColumnCount));
            }
            for (int row = 0; row < grid.RowCount; row++)
            {
                grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / grid.RowCount));
            }
            for (int i = 0; i < Layout.Length; i++)
            {
                Button button = new Button();
                button.Dock = DockStyle.Fill;
                button.Text = GetCaption(Layout[i]);
                button.Tag = Layout[i];
                button.Click += new EventHandler(OnKeyClick);
                grid.Controls.Add(button, i % 3, i / 3);
            }
            Controls.Add(grid);
        }

        private static string GetCaption(Key key)
        {
            if (key == Key.Clear)
            {
                return WelmeBex.Resources.General.Strings.ClearText;
            }
            if (key == Key.Backspace)
            {
                return "\u2190";
            }
            return ((int)key).ToString();
        }

        private void OnKeyClick(object sender, EventArgs e)
        {
            EventHandler<KeypadEventArgs> handler = KeyPressed;
            if (handler != null)
            {
                handler(this, new KeypadEventArgs((Key)((Control)sender).Tag));
            }
        }
    }
}
