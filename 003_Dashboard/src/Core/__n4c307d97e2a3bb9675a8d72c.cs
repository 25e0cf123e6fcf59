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
    public class __n4c307d97e2a3bb9675a8d72c : ConnectionDevice
    {
        private const string AddressElement = "Address";
        private const string PortElement = "Port";
        private IPAddress address;
        private int port;

        public __n4c307d97e2a3bb9675a8d72c(IPAddress address, int port)
        {
            this.address = address;
            this.port = port;
        }

        public IPAddress __na86e240e1071eee3eca5eb55()
        {
            return address;
        }

        public int __n63f35ac90b3298344b6430ac()
        {
            return port;
        }

        public void __nf4ee7a6ea1077854dcc1f696(IPAddress value)
        {
            address = value;
        }

        public void __n1f21dd15c6ae8aa77b81cb50(int value)
        {
            port = value;
        }

        public static __n4c307d97e2a3bb9675a8d72c __nbde3000611644832522fafc8()
        {
            return new __n4c307d97e2a3bb9675a8d72c(IPAddress.Loopback, 35000);
        }

        public void __n3db021ef6c68d5d2e5eb6d9e(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(AddressElement, address.ToString());
            writer.WriteElementString(PortElement, port.ToString(culture));
        }

        public static __n4c307d97e2a3bb9675a8d72c __n090b950b57d865f7b0779567(XmlNode node, CultureInfo culture)
        {
            __n4c307d97e2a3bb9675a8d72c result = __nbde3000611644832522fafc8();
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
