using System;

namespace Support
{
    /// <summary>
    /// Carries an exception a control caught to the handlers of its error event.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
