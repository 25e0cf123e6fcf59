using System.IO.Ports;

namespace Vehicle.Diagnostics
{
    internal partial class SerialChannel
    {

        private SerialError lastError;

        /// <summary>
        /// Keeps the last error the port reported.
        /// </summary>
        private void OnErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            lastError = e.EventType;
        }

        internal bool IsOpen
        {
            get { return port != null && port.IsOpen; }
        }

        internal void Open()
        {
            port.Open();
        }

        internal void Close()
        {
            port.Close();
        }

        internal void Write(byte[] data)
        {
            port.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Reads what the port has received, waiting for at least one byte.
        /// </summary>
        internal byte[] Read()
        {
            byte[] buffer = new byte[System.Math.Max(1, port.BytesToRead)];
            int count = port.Read(buffer, 0, buffer.Length);
            byte[] data = new byte[count];
            System.Array.Copy(buffer, data, count);
            return data;
        }
    }
}
