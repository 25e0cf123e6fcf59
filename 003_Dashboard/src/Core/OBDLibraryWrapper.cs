using System;
using System.IO;
using System.IO.Ports;

namespace Core
{
    /// <summary>
    /// The adapter connection settings the OBD core works with: a serial port and its baud rate.
    /// </summary>
    public class OBDLibraryWrapper : ConnectionDevice
    {
        private string portName;
        private int baudRate;

        public OBDLibraryWrapper(string portName, int baudRate)
        {
            this.portName = portName;
            this.baudRate = baudRate;
        }

        public string GetPortName()
        {
            return portName;
        }

        public void SetPortName(string value)
        {
            portName = value;
        }

        public int GetBaudRate()
        {
            return baudRate;
        }

        public void SetBaudRate(int value)
        {
            baudRate = value;
        }

        public override Stream Open(int timeout)
        {
            SerialPort port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
            port.ReadTimeout = timeout;
            port.WriteTimeout = timeout;
            port.Open();
            return port.BaseStream;
        }

        public override string GetDescription()
        {
            return portName;
        }
    }
}
