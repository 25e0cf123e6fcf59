/*
 * Holds one exception, set at construction and read-only afterwards, as the payload of an
 * EventArgs-based event.
 */
using System;

namespace WelmeBex.Controls
{
    public class ExceptionEventArgs : EventArgs
    {
        private Exception m_exception;

        public ExceptionEventArgs(Exception exception)
        {
            m_exception = exception;
        }

        public Exception Exception
        {
            get
            {
                return m_exception;
            }
        }
    }
}
