using System;

namespace HostEvents
{
    /// <summary>
    /// Data of an error while writing the data log.
    /// </summary>
    public class LogErrorEventArgs : EventArgs
    {
        private readonly Exception error;

        public LogErrorEventArgs(Exception error)
        {
            this.error = error;
        }

        public Exception GetError()
        {
            return error;
        }
    }
}
