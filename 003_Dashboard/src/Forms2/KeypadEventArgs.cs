using System;

namespace Forms2
{
    /// <summary>
    /// Data of a keypad key press.
    /// </summary>
    public class KeypadEventArgs : EventArgs
    {
        private readonly Key pressed;

        public KeypadEventArgs(Key pressed)
        {
            this.pressed = pressed;
        }

        /// <summary>
        /// The key that was pressed.
        /// </summary>
        public Key Pressed
        {
            get { return pressed; }
        }
    }
}
