using System;

namespace Dashboard
{
    /// <summary>
    /// An adapter device found on this machine, as listed for the user to pick: a paired
    /// Bluetooth adapter (name, address) or a USB one (description, serial number).
    /// </summary>
    public class Device
    {
        private string name;
        private readonly long address;
        private bool isPaired;
        private readonly string serialNumber;

        public Device(string name, long address, bool isPaired, string serialNumber)
        {
            this.name = name;
            this.address = address;
            this.isPaired = isPaired;
            this.serialNumber = serialNumber;
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        /// <summary>
        /// The Bluetooth address; 0 for a USB device.
        /// </summary>
        public long GetAddress()
        {
            return address;
        }

        public bool GetIsPaired()
        {
            return isPaired;
        }

        public void SetIsPaired(bool value)
        {
            isPaired = value;
        }

        public string GetSerialNumber()
        {
            return serialNumber;
        }

        /// <summary>
        /// A USB device is described by the name it reports.
        /// </summary>
        public string GetDescription()
        {
            return name;
        }
    }
}
