using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace __ne77b9a9ae9e30b0dbdb6f510
{
    /// <summary>
    /// Marks input controls whose value is not valid.
    /// </summary>
    public class ErrorHighlighter : System.ComponentModel.Component
    {
        private static readonly Color InvalidBackColor = Color.MistyRose;

        private readonly Dictionary<Control, Color> invalidControls = new Dictionary<Control, Color>();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        /// <summary>
        /// Marks the control as invalid: its background is tinted and the message, when there is
        /// one, shows beside it. The original background is kept for when it is marked valid.
        /// </summary>
        public void __n4bf5122f344554c53bde2ebb(Control control, string message)
        {
            if (!invalidControls.ContainsKey(control))
            {
                invalidControls.Add(control, control.BackColor);
            }
            control.BackColor = InvalidBackColor;
            errorProvider.SetError(control, message ?? string.Empty);
        }

        /// <summary>
        /// Marks the control as valid again and restores its background.
        /// </summary>
        public void __ndbc1b4c900ffe48d575b5da5(Control control)
        {
            Color backColor;
            if (invalidControls.TryGetValue(control, out backColor))
            {
                control.BackColor = backColor;
                invalidControls.Remove(control);
            }
            errorProvider.SetError(control, string.Empty);
        }

        /// <summary>
        /// True while any control is marked invalid.
        /// </summary>
        public bool __ndc0e9c3658a1a3ed1ec94274()
        {
            return invalidControls.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
