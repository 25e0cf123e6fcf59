using System;
using System.IO;

namespace Core
{
    /// <summary>
    /// The way to the adapter that the settings choose (a serial port, a USB device, the network
    /// adapter's address): it opens the link the OBD core talks over.
    /// </summary>
    public abstract class ConnectionDevice : IOBDAdapter
    {
        private string version;

        /// <summary>
        /// Opens the link; throws when nothing can be opened where the settings point.
        /// </summary>
        public abstract Stream Open(int timeout);

        /// <summary>
        /// Where the link goes, as shown to the user.
        /// </summary>
        public abstract string GetDescription();

        /// <summary>
        /// The network a network adapter is reached over; null for a local link.
        /// </summary>
        public virtual string GetNetworkName()
        {
            return null;
        }
    

        /// <summary>
        /// Itself: the settings that reached the adapter are the connection to it.
        /// </summary>
        public ConnectionDevice GetConnection()
        {
            return this;
        }

        /// <summary>
        /// The version the adapter answered with when detection found it here; null otherwise.
        /// </summary>
        public string GetVersion()
        {
            return version;
        }

        internal void SetVersion(string value)
        {
            version = value;
        }

        public override string ToString()
        {
            return GetDescription();
        }
    }
}
