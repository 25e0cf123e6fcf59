// Stand-in for the OBD adapter and the car behind it: the TCP side of the simulated network adapter.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdapterSimulator
{
    /// <summary>
    /// A simulated network OBD adapter on 127.0.0.1: serves one client at a time and keeps serving
    /// after a client leaves. The adapter's settings stay as the last client left them, as on a device.
    /// </summary>
    public class Simulator : IDisposable
    {
        readonly Vehicle vehicle = new Vehicle();
        readonly Elm327 adapter;
        TcpListener listener;
        TcpClient client;
        Thread thread;
        volatile bool running;

        public Simulator()
        {
            adapter = new Elm327(vehicle);
        }

        /// <summary>The port listened on (the one bound when Start was given 0).</summary>
        public int Port { get; private set; }

        /// <summary>With the ignition off no ECU answers: OBD requests get "UNABLE TO CONNECT".</summary>
        public bool IgnitionOn
        {
            get { return vehicle.IgnitionOn; }
            set { vehicle.IgnitionOn = value; }
        }

        /// <summary>The car parked with the engine idling: speed 0, so in-motion guards let requests through.</summary>
        public bool Parked
        {
            get { return vehicle.Parked; }
            set { vehicle.Parked = value; }
        }

        /// <summary>Starts listening on 127.0.0.1 at the given port; 0 takes a free port.</summary>
        public void Start(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            thread = new Thread(Serve) { IsBackground = true, Name = "AdapterSimulator" };
            thread.Start();
        }

        /// <summary>Stops listening and drops the client.</summary>
        public void Stop()
        {
            if (!running)
            {
                return;
            }
            running = false;
            listener.Stop();
            TcpClient current = client;
            if (current != null)
            {
                current.Close();
            }
            thread.Join(2000);
        }

        public void Dispose()
        {
            Stop();
        }

        void Serve()
        {
            while (running)
            {
                try
                {
                    client = listener.AcceptTcpClient();
                    Talk(client.GetStream());
                }
                catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    // The client went away or the listener stopped; serve the next one.
                }
                finally
                {
                    if (client != null)
                    {
                        client.Close();
                        client = null;
                    }
                }
            }
        }

        /// <summary>Reads commands up to each carriage return and writes back the adapter's reply.</summary>
        void Talk(NetworkStream stream)
        {
            var line = new StringBuilder();
            var buffer = new byte[256];
            int count;
            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    char c = (char)buffer[i];
                    if (c == '\r')
                    {
                        byte[] reply = Encoding.ASCII.GetBytes(adapter.Handle(line.ToString()));
                        stream.Write(reply, 0, reply.Length);
                        line.Clear();
                    }
                    else if (c != '\n' && c != '\0')
                    {
                        line.Append(c);
                    }
                }
            }
        }
    }
}
