using System;

namespace Core
{
    /// <summary>
    /// Data of a change of the connection status.
    /// </summary>
    public class StatusChangedEventArgs : EventArgs
    {
        private readonly ConnectionStatus status;

        public StatusChangedEventArgs(ConnectionStatus status)
        {
            this.status = status;
        }

        public ConnectionStatus GetStatus()
        {
            return status;
        }
    }
}
