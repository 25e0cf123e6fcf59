using System;
using System.Collections.Generic;
using System.IO;

namespace WelmeBex.FtdiComm
{
    /// <summary>
    /// Represents a stream that reads from and writes to an FTDI device.
    /// </summary>
    public class FtdiStream : Stream
    {
        private const string reader = "An IO error occurred reading data from the FTDI device.";
        private const string writer = "An IO error occurred writing data to the FTDI device.";

        private FTDI device;
        private List<Byte> m_buffer = new List<Byte>();

        internal FtdiStream(FTDI dev)
        {
            this.device = dev;
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports reading.
        /// </summary>
        public override Boolean CanRead
        {
            get { return true; }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports seeking.
        /// </summary>
        public override Boolean CanSeek
        {
            get { return false; }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports writing.
        /// </summary>
        public override Boolean CanWrite
        {
            get { return true; }
        }

        /// <summary>
        /// Does nothing; data is written directly to the device.
        /// </summary>
        public override void Flush()
        {
        }

        /// <summary>
        /// When overridden in a derived class, gets the length in bytes of the stream.
        /// </summary>
        public override Int64 Length
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// When overridden in a derived class, gets or sets the position within the current stream.
        /// </summary>
        public override Int64 Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Empties out the buffers
        /// </summary>
        public void ClearInputBuffer()
        {
            m_buffer.Clear();

            if (this.IsDataAvailable() == true)
                this.device.Purge(1);
        }

        /// <summary>
        /// Returns true if data is available to be read on the stream.
        /// </summary>
        /// <returns>Returns true if data is present in the receive buffer.</returns>
        /// <exception cref="IOException">Thrown if an IO error occurs on the device.</exception>
        public Boolean IsDataAvailable()
        {
            //short circuit if we have data in the buffer
            if (m_buffer.Count > 0)
                return true;

            UInt32 val = 0;
            FTDI.FT_STATUS status = device.GetRxBytesAvailable(ref val);
            ValidateActionResults(status, true);
            return (val != 0);
        }

        /// <summary>
        /// When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <returns>The number of bytes read into the buffer.</returns>
        public override Int32 Read(Byte[] buffer, Int32 offset, Int32 count)
        {
            Int32 existingBytes = 0;
            if (m_buffer.Count > 0)
            {
                if (m_buffer.Count >= count)
                {
                    m_buffer.CopyTo(0, buffer, offset, count);
                    m_buffer.RemoveRange(0, count);
                    return count;
                }
                else
                {
                    m_buffer.CopyTo(0, buffer, offset, m_buffer.Count);
                    existingBytes = m_buffer.Count;
                    offset += existingBytes;
                    count -= existingBytes;
                    m_buffer.Clear();
                }
            }

            UInt32 available = 0;
            FTDI.FT_STATUS status = device.GetRxBytesAvailable(ref available);
            ValidateActionResults(status, true);
            if (available > 0)
            {
                UInt32 bytesRead = 0;
                Byte[] buff = new Byte[available];
                status = device.Read(buff, available, ref bytesRead);
                ValidateActionResults(status, true);
                m_buffer.AddRange(buff);
                return existingBytes + Read(buffer, offset, count);
            }
            return existingBytes;
        }

        /// <summary>
        /// When overridden in a derived class, sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the origin parameter.</param>
        /// <param name="origin">A value of type SeekOrigin indicating the reference point used to obtain the new position.</param>
        /// <returns>The new position within the current stream.</returns>
        public override Int64 Seek(Int64 offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// When overridden in a derived class, sets the length of the current stream.
        /// </summary>
        /// <param name="value">The desired length of the current stream in bytes.</param>
        public override void SetLength(Int64 value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// When overridden in a derived class, writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="buffer">An array of bytes.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
        /// <param name="count">The number of bytes to be written to the current stream.</param>
        public override void Write(Byte[] buffer, Int32 offset, Int32 count)
        {
            UInt32 written = 0;
            Byte[] buff;
            if (offset == 0)
                buff = buffer;
            else
            {
                buff = new Byte[count];
                Array.Copy(buffer, offset, buff, 0, count);
            }
            FTDI.FT_STATUS status = this.device.Write(buff, count, ref written);
            ValidateActionResults(status, false);
        }

        /// <summary>
        /// Validates the IO Results, closing the device if it's been unplugged and raising the appropriate exception
        /// </summary>
        /// <param name="status">The status returned by the device.</param>
        /// <param name="read">True if the action was a read, false if it was a write.</param>
        private void ValidateActionResults(FTDI.FT_STATUS status, Boolean read)
        {
            if (status == FTDI.FT_STATUS.FT_IO_ERROR)
            {
                UInt32 i = 0;
                if (device.GetDeviceID(ref i) != FTDI.FT_STATUS.FT_OK)
                    device.Close();

                if (read)
                    throw new IOException(reader);
                else
                    throw new IOException(writer);
            }
            else if (status != FTDI.FT_STATUS.FT_OK)
                throw new IOException(read ? reader : writer);
        }
    }
}
