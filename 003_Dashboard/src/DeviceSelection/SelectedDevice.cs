using System;
using System.Globalization;
using System.IO;
using System.Xml;
using Core;
using Dashboard;

namespace DeviceSelection
{
    /// <summary>
    /// The selected device: the listed adapter the settings keep, opened through the FTDI driver
    /// by its serial number.
    /// </summary>
    public class SelectedDevice : ConnectionDevice
    {
        private const string NameElement = "Name";
        private const string AddressElement = "Address";
        private const string PairedElement = "Paired";
        private const string SerialElement = "SerialNumber";
        private readonly Device device;

        public SelectedDevice(Device device)
        {
            this.device = device;
        }

        public Device GetDevice()
        {
            return device;
        }

        /// <summary>
        /// The placeholder kept while no device was picked: no name, address or serial number.
        /// </summary>
        public static SelectedDevice GetDefault()
        {
            return new SelectedDevice(new Device(string.Empty, 0, false, string.Empty));
        }

        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(NameElement, device.GetName());
            writer.WriteElementString(AddressElement, device.GetAddress().ToString(culture));
            writer.WriteElementString(PairedElement, device.GetIsPaired().ToString(culture));
            writer.WriteElementString(SerialElement, device.GetSerialNumber());
        }

        public static SelectedDevice ReadXml(XmlNode node, CultureInfo culture)
        {
            XmlNode paired = node[PairedElement];
            XmlNode address = node[AddressElement];
            return new SelectedDevice(new Device(Text(node, NameElement), address != null ? long.Parse(address.InnerText, culture) : 0,
                paired != null && bool.Parse(paired.InnerText), Text(node, SerialElement)));
        }

        private static string Text(XmlNode node, string name)
        {
            XmlNode child = node[name];
            return child != null ? child.InnerText : string.Empty;
        }

        /// <summary>
        /// Opens the device with its serial number; the driver failing to find it fails the open.
        /// </summary>
        public override Stream Open(int timeout)
        {
            FTDI ftdi = new FTDI();
            FTDI.FT_STATUS status = ftdi.OpenBySerialNumber(device.GetSerialNumber());
            if (status != FTDI.FT_STATUS.FT_OK)
            {
                throw new IOException(GetDescription() + ": " + status);
            }
            return new WelmeBex.FtdiComm.FtdiStream(ftdi);
        }

        public override string GetDescription()
        {
            return string.IsNullOrEmpty(device.GetName()) ? device.GetSerialNumber() : device.GetName();
        }
    }
}
