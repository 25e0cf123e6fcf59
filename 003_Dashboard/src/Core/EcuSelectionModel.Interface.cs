using System;

namespace Core
{
    /// <summary>
    /// The connection's state as the oxygen sensor view reads it.
    /// </summary>
    public partial class EcuSelectionModel
    {
        /// <summary>
        /// True while no ECU is connected.
        /// </summary>
        public bool IsNone
        {
            get { return !IsConnected(); }
        }

        /// <summary>
        /// True when the vehicle's protocol answers the oxygen sensor tests (mode 05): a detected
        /// protocol other than CAN, where mode 06 holds those results instead.
        /// </summary>
        public bool ModeHasSensors
        {
            get { return IsProtocolDetected() && !IsCan(); }
        }

        /// <summary>
        /// The protocol's number as the adapter numbers it.
        /// </summary>
        public int ProtocolId
        {
            get { return (int)GetActiveProtocol(); }
        }
    }
}
