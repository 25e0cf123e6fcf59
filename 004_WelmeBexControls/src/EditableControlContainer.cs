/*
 * Editable wrapper that hosts a single control, docked to fill its area, and makes that control
 * take part in design-time editing. AddControl subscribes to the mouse, focus, paint and click
 * events of the child and, recursively, of the child's current children. Each event is forwarded
 * to the container's own inherited handlers, so drags, resizes and the focus frame act on the
 * container even when the pointer is over the hosted control. A hosted EditableControl has its own
 * design-time handling turned off.
 */
using System;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class EditableControlContainer : EditableControl
    {
        public EditableControlContainer()
        {
        }

        public void AddControl(Control control)
        {
            if (this.Controls.Count > 0)
            {
                // A second call throws before touching the new control.
                throw new InvalidOperationException("Only one child control can be added.");
            }

            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            this.WireEvents(control);
        }

        private void WireEvents(Control control)
        {
            this.SubscribeEvents(control);

            // Only children present at this point are wired; controls added later are not.
            foreach (Control child in control.Controls)
            {
                this.WireEvents(child);
            }
        }

        private void SubscribeEvents(Control child)
        {
            child.MouseDown += this.OnMouseDown;
            child.MouseUp += this.OnMouseUp;
            child.MouseMove += this.OnMouseMove;
            child.GotFocus += this.OnControlGotFocus;
            child.LostFocus += this.OnControlLostFocus;
            child.Paint += this.OnHandlePainting;
            child.Click += this.OnControlClick;

            if (child is EditableControl ec)
            {
                ec.AllowDesignTime = false;
            }
        }

        /// <summary>
        /// Calls EditableControl's override, so the child's events run the same drag and resize
        /// logic; the sender is not used.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void OnControlLostFocus(object sender, EventArgs e)
        {
            base.OnLostFocus(e);
        }

        private void OnControlGotFocus(object sender, EventArgs e)
        {
            base.OnGotFocus(e);
        }

        private void OnHandlePainting(object sender, PaintEventArgs e)
        {
            // Draws the container's focus frame onto the child's surface, using the child's
            // Graphics.
            base.OnPaint(e);
        }

        private void OnControlClick(object sender, EventArgs e)
        {
            base.OnClick(e);
        }
    }
}
