using System;
using System.Collections.Generic;
using System.IO.Ports;
using ComPorts;

namespace Core
{
    /// <summary>
    /// A serial port and its settings as offered for the adapter connection. A port of an FTDI
    /// adapter has a latency timer that can be adjusted.
    /// </summary>
    public class SerialPortInfo
    {
        /// <summary>
        /// Stands for the port name the user types in.
        /// </summary>
        public static readonly SerialPortInfo Custom = new SerialPortInfo(string.Empty, -1);

        private readonly string name;
        private readonly int latencyTimer;

        private SerialPortInfo(string name, int latencyTimer)
        {
            this.name = name;
            this.latencyTimer = latencyTimer;
        }

        /// <summary>
        /// The serial ports of this machine, in name order, with the latency of those that belong
        /// to an FTDI adapter.
        /// </summary>
        public static List<SerialPortInfo> GetPorts()
        {
            Dictionary<string, int> latencies = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (ComPortInfo port in PortFinder.GetComPorts())
            {
                latencies[port.PortName] = port.LatencyTimer;
            }
            List<SerialPortInfo> ports = new List<SerialPortInfo>();
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            foreach (string portName in names)
            {
                int latency;
                ports.Add(new SerialPortInfo(portName, latencies.TryGetValue(portName, out latency) ? latency : -1));
            }
            return ports;
        }

        public string GetName()
        {
            return name;
        }

        public bool IsLatencyAdjustable()
        {
            return latencyTimer >= 0;
        }

        /// <summary>
        /// In milliseconds; -1 for a port without one.
        /// </summary>
        public int GetLatencyTimer()
        {
            return latencyTimer;
        }

        public override bool Equals(object obj)
        {
            SerialPortInfo other = obj as SerialPortInfo;
            return other != null && string.Equals(other.name, name, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(name);
        }
    }
}
