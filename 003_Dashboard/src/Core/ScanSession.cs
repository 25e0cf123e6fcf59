using System;

namespace Core
{
    /// <summary>
    /// The adapter's identity read during a connection: the ELM version it answers to, its
    /// description, and on an STN adapter its firmware, device name and serial number.
    /// </summary>
    public class ScanSession
    {
        private readonly string elmVersion;
        private readonly string vendor;
        private readonly string firmwareId;
        private readonly string deviceName;
        private readonly string serialNumber;
        private readonly string networkName;

        public ScanSession(string elmVersion, string vendor, string firmwareId, string deviceName, string serialNumber, string networkName)
        {
            this.elmVersion = elmVersion;
            this.vendor = vendor;
            this.firmwareId = firmwareId;
            this.deviceName = deviceName;
            this.serialNumber = serialNumber;
            this.networkName = networkName;
        }

        /// <summary>
        /// An STN adapter names its device; a plain ELM327 gives only its version.
        /// </summary>
        public string GetDeviceName()
        {
            return deviceName ?? elmVersion;
        }

        public string GetFirmwareId()
        {
            return firmwareId;
        }

        /// <summary>
        /// The ELM327 version the adapter answers to (ATI).
        /// </summary>
        public string GetHardwareId()
        {
            return elmVersion;
        }

        public string GetSerialNumber()
        {
            return serialNumber;
        }

        public string GetVendor()
        {
            return vendor;
        }

        public string GetNetworkName()
        {
            return networkName;
        }

        /// <summary>
        /// Valid for a scan tool: an adapter that answered with its own firmware identity.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(firmwareId);
        }
    }
}
