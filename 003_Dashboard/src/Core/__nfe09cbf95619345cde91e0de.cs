using System;
using System.Globalization;
using System.Xml;

namespace Core
{
    /// <summary>
    /// The serial adapter settings as the settings file keeps them: port, baud rate and whether
    /// the baud rate may be raised once connected.
    /// </summary>
    public class __nfe09cbf95619345cde91e0de : OBDLibraryWrapper
    {
        private const string PortElement = "SerialPort";
        private const string BaudElement = "SerialBaudRate";
        private const string AutoIncreaseElement = "SerialAutoIncrease";
        private bool autoIncreaseBaudRate;

        public __nfe09cbf95619345cde91e0de(string portName, int baudRate) : base(portName, baudRate)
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
        public static __nfe09cbf95619345cde91e0de __nbde3000611644832522fafc8()
        {
            return new __nfe09cbf95619345cde91e0de("COM1", 38400);
        }

        /// <summary>
        /// Written straight into the settings section, beside its other values.
        /// </summary>
        public void __n3db021ef6c68d5d2e5eb6d9e(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(PortElement, GetPortName());
            writer.WriteElementString(BaudElement, GetBaudRate().ToString(culture));
            writer.WriteElementString(AutoIncreaseElement, autoIncreaseBaudRate.ToString(culture));
        }

        /// <summary>
        /// Reads the values from the section node; a value missing keeps its default.
        /// </summary>
        public static __nfe09cbf95619345cde91e0de __n090b950b57d865f7b0779567(XmlNode node, CultureInfo culture)
        {
            __nfe09cbf95619345cde91e0de result = __nbde3000611644832522fafc8();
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
