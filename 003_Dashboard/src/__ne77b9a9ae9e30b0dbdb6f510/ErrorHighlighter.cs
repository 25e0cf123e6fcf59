using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace __ne77b9a9ae9e30b0dbdb6f510
{
    /// <summary>
    /// Marks input controls whose value is not valid: a marked control takes a light red
    /// background, and an unmarked one gets its own colour back.
    /// </summary>
    public class ErrorHighlighter : System.ComponentModel.Component
    {
        private static readonly Color InvalidColor = Color.FromArgb(255, 220, 220);

        private readonly Dictionary<Control, Color> marked = new Dictionary<Control, Color>();
        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Marks the control as not valid, with the message as its tool tip when one is given.
        /// </summary>
        public void __n4bf5122f344554c53bde2ebb(Control control, string message)
        {
            if (!marked.ContainsKey(control))
            {
                marked[control] = control.BackColor;
                control.BackColor = InvalidColor;
            }
            toolTip.SetToolTip(control, message);
        }

        /// <summary>
        /// Takes the mark off the control.
        /// </summary>
        public void __ndbc1b4c900ffe48d575b5da5(Control control)
        {
            Color color;
            if (marked.TryGetValue(control, out color))
            {
                control.BackColor = color;
                marked.Remove(control);
            }
            toolTip.SetToolTip(control, null);
        }

        /// <summary>
        /// True while any control is marked.
        /// </summary>
        public bool __ndc0e9c3658a1a3ed1ec94274()
        {
            return marked.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
