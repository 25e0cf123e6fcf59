using System;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex.Resources.General;

namespace WelmeBex.Controls.Common
{
    /// <summary>
    /// Control that extends <see cref="TextBox" /> by providing empty, defaults / placeholder values.
    /// </summary>
    public class EmptyTextBox : TextBox
    {
        private Color _regularColor;
        private Color _emptyColor = Color.Silver;
        private string _emptyText = Strings.TypeSearchHereText;

        /// <summary>
        /// Initializes a <see cref="EmptyTextBox" />.
        /// </summary>
        public EmptyTextBox()
        {
            // Captures the default foreground before any hint colour is applied.
            _regularColor = ForeColor;
            Text = _emptyText;
        }
        /// <summary>
        /// Gets or sets the empty or default text of the <see cref="EmptyTextBox" />.
        /// </summary>
        public string EmptyText
        {
            get { return _emptyText; }
            set
            {
                // Checked before replacing the hint, since afterwards the old hint in the box no
                // longer compares equal.
                bool isEmptySoCanOverride = IsEmpty();
                _emptyText = value;
                if (isEmptySoCanOverride)
                {
                    Text = _emptyText;
                }
            }
        }

        /// <summary>
        /// Gets or sets the text of the <see cref="EmptyTextBox" />.
        /// </summary>
        public override string Text
        {
            get
            {
                // Hides the hint from callers, who see an empty string.
                if (IsEmpty())
                {
                    return String.Empty;
                }

                return base.Text;
            }
            set
            {
                // Null or empty while unfocused shows the hint; while focused the box is left
                // truly empty so the user can type.
                if (String.IsNullOrEmpty(value) && !Focused)
                {
                    base.Text = _emptyText;
                }
                else
                {
                    base.Text = value;
                }
                UpdateColor();
            }
        }

        private void UpdateColor()
        {
            if (IsEmpty())
            {
                ForeColor = _emptyColor;
            }
            else
            {
                ForeColor = _regularColor;
            }
        }

        private bool IsEmpty()
        {
            // Empty means the underlying text equals the hint, so a user who types exactly the
            // hint text is treated as empty too.
            return _emptyText.Equals(base.Text);
        }

        /// <summary>
        /// Raises the <see cref="Control.GotFocus" /> event.
        /// </summary>
        /// <param name="e">
        /// A <see cref="EventArgs" /> that contains the event data.
        /// </param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (IsEmpty())
            {
                // This is a hack to left justify the cursor. Doesn't use SelectionStart = 0 because that doesn't cause a refresh.
                Text += "#"; 
                // Clear sets Text to empty while focused, so the hint is removed rather than
                // restored.
                Clear();
            }
        }

        /// <summary>
        /// Raises the <see cref="Control.LostFocus" /> event.
        /// </summary>
        /// <param name="e">
        /// A <see cref="EventArgs" /> that contains the event data.
        /// </param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // base.Text is read directly because Text would report the hint as empty.
            if (String.IsNullOrEmpty(base.Text)) // base.Text so don't get empty text
            {
                Text = _emptyText;
                Refresh();
            }
        }

        /// <summary>
        /// Raises the <see cref="Control.TextChanged" /> event.
        /// </summary>
        /// <param name="e">
        /// An <see cref="EventArgs" /> that contains the event data.
        /// </param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Colour is updated before listeners run so they see the final appearance.
            UpdateColor();
            base.OnTextChanged(e);
        }
    }
}
