using System;

namespace HostEvents
{
    /// <summary>
    /// Data of a failed update.
    /// </summary>
    public class UpdateFailedEventArgs : EventArgs
    {
        private readonly Exception error;

        public UpdateFailedEventArgs(Exception error)
        {
            this.error = error;
        }

        public Exception GetError()
        {
            return this.error;
        }
    }
}
