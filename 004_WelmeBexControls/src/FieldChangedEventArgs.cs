/*
 * Carries a pair of integers, a field and a value, as event data; both are set only by the
 * constructor and read through the two getter-only properties.
 */
using System;

namespace WelmeBex.Controls
{
    public class FieldChangedEventArgs : EventArgs
    {
        private int field;
        private int value;

        public int Field
        {
            get
            {
                return field;
            }
        }

        public int Value
        {
            get
            {
                return value;
            }
        }

        public FieldChangedEventArgs(int field, int value)
        {
            this.field = field;
            this.value = value;
        }
    }
}
