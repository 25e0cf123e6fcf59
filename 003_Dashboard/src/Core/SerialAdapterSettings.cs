using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// The serial adapter settings as the settings file keeps them: port, baud rate and whether
    /// the baud rate may be raised once connected.
    /// </summary>
    public class SerialAdapterSettings : OBDLibraryWrapper
    {
        private const string PortElement = "SerialPort";
        private const string BaudElement = "SerialBaudRate";
        private const string AutoIncreaseElement = "SerialAutoIncrease";
        private bool autoIncreaseBaudRate;

        public SerialAdapterSettings(string portName, int baudRate) : base(portName, baudRate)
        {
        }

        public bool GetAutoIncreaseBaudRate()
        {
            return autoIncreaseBaudRate;
        }

        public void SetAutoIncreaseBaudRate(bool value)
        {
            autoIncreaseBaudRate = value;
        }

        /// <summary>
        /// The first serial port at the adapter's factory rate.
        /// </summary>
        public static SerialAdapterSettings GetDefault()
        {
            return new SerialAdapterSettings("COM1", 38400);
        }

        /// <summary>
        /// Written straight into the settings section, beside its other values.
        /// </summary>
        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(PortElement, GetPortName());
            writer.WriteElementString(BaudElement, GetBaudRate().ToString(culture));
            writer.WriteElementString(AutoIncreaseElement, autoIncreaseBaudRate.ToString(culture));
        }

        /// <summary>
        /// Reads the values from the section node; a value missing keeps its default.
        /// </summary>
        public static SerialAdapterSettings ReadXml(XmlNode node, CultureInfo culture)
        {
            SerialAdapterSettings result = GetDefault();
            XmlNode port = node[PortElement];
            if (port != null)
            {
                result.SetPortName(port.InnerText);
            }
            XmlNode baud = node[BaudElement];
            if (baud != null)
            {
                result.SetBaudRate(int.Parse(baud.InnerText, culture));
            }
            XmlNode increase = node[AutoIncreaseElement];
            if (increase != null)
            {
                result.autoIncreaseBaudRate = bool.Parse(increase.InnerText);
            }
            return result;
        }
    }
}
