using System;

namespace Core
{
    /// <summary>
    /// The state of the OBD core's connection as the main window reads it: whether an ECU is
    /// connected, the connection state, and the change of either.
    /// </summary>
    public class EcuStatus
    {
        private readonly EcuSelectionModel model;

        public EcuStatus(EcuSelectionModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// True once an ECU answered.
        /// </summary>
        public bool IsConnected
        {
            get { return model.IsConnected(); }
        }

        public ConnectionStatus State
        {
            get { return model.GetState(); }
        }

        /// <summary>
        /// Live data can be recorded only from a connected ECU.
        /// </summary>
        public bool IsRecordingSupported
        {
            get { return model.IsConnected(); }
        }

        /// <summary>
        /// Raised when an ECU becomes connected or the connection to it ends.
        /// </summary>
        public event EventHandler<DataChangedEventArgs> ConnectionChanged
        {
            add { model.AddConnectionChangedHandler(value); }
            remove { model.RemoveConnectionChangedHandler(value); }
        }
    }
}
