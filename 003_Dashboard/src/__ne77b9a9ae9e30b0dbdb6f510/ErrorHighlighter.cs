using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace __ne77b9a9ae9e30b0dbdb6f510
{
    /// <summary>
    /// Marks input controls whose value is not valid: a marked control is tinted and shows the
    /// message, if any, as its error; clearing the mark gives the control its own color back.
    /// </summary>
    public class ErrorHighlighter : System.ComponentModel.Component
    {
        private static readonly Color MarkColor = Color.MistyRose;
        private readonly ErrorProvider provider = new ErrorProvider();
        private readonly Dictionary<Control, Color> marked = new Dictionary<Control, Color>();

        /// <summary>
        /// Marks the control; marking it again only replaces the message.
        /// </summary>
        public void __n4bf5122f344554c53bde2ebb(Control control, string message)
        {
            if (!marked.ContainsKey(control))
            {
                marked.Add(control, control.BackColor);
                control.BackColor = MarkColor;
            }
            provider.SetError(control, message ?? string.Empty);
        }

        /// <summary>
        /// Clears the control's mark; an unmarked control is left as it is.
        /// </summary>
        public void __ndbc1b4c900ffe48d575b5da5(Control control)
        {
            Color original;
            if (marked.TryGetValue(control, out original))
            {
                control.BackColor = original;
                marked.Remove(control);
            }
            provider.SetError(control, string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                provider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
