using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;

namespace Core
{
    /// <summary>
    /// The network adapter's settings: the address and TCP port it listens on. The default points
    /// at this machine, where the adapter simulator listens.
    /// </summary>
    public class NetworkAdapterSettings : ConnectionDevice
    {
        private const string AddressElement = "Address";
        private const string PortElement = "Port";
        private IPAddress address;
        private int port;

        public NetworkAdapterSettings(IPAddress address, int port)
        {
            this.address = address;
            this.port = port;
        }

        public IPAddress GetAddress()
        {
            return address;
        }

        public int GetPort()
        {
            return port;
        }

        public void SetAddress(IPAddress value)
        {
            address = value;
        }

        public void SetPort(int value)
        {
            port = value;
        }

        public static NetworkAdapterSettings GetDefault()
        {
            return new NetworkAdapterSettings(IPAddress.Loopback, 35000);
        }

        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(AddressElement, address.ToString());
            writer.WriteElementString(PortElement, port.ToString(culture));
        }

        public static NetworkAdapterSettings ReadXml(XmlNode node, CultureInfo culture)
        {
            NetworkAdapterSettings result = GetDefault();
            XmlNode addressNode = node[AddressElement];
            if (addressNode != null)
            {
                result.address = IPAddress.Parse(addressNode.InnerText);
            }
            XmlNode portNode = node[PortElement];
            if (portNode != null)
            {
                result.port = int.Parse(portNode.InnerText, culture);
            }
            return result;
        }

        /// <summary>
        /// Connects to the adapter's address; a connect that has not completed within the timeout
        /// fails as one refused.
        /// </summary>
        public override Stream Open(int timeout)
        {
            TcpClient client = new TcpClient(address.AddressFamily);
            try
            {
                IAsyncResult pending = client.BeginConnect(address, port, null, null);
                if (!pending.AsyncWaitHandle.WaitOne(timeout))
                {
                    throw new SocketException((int)SocketError.TimedOut);
                }
                client.EndConnect(pending);
                client.NoDelay = true;
                NetworkStream stream = new NetworkStream(client.Client, true);
                stream.ReadTimeout = timeout;
                stream.WriteTimeout = timeout;
                return stream;
            }
            catch
            {
                client.Close();
                throw;
            }
        }

        public override string GetDescription()
        {
            return new IPEndPoint(address, port).ToString();
        }

        public override string GetNetworkName()
        {
            return GetDescription();
        }
    }
}
