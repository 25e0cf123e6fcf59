using System;

namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A buffer of bytes, such as an ECU address or a raw response. Two buffers with the same bytes
    /// are equal, so a buffer can key a dictionary.
    /// </summary>
    public class ByteBuffer
    {
        private byte[] bytes;

        public ByteBuffer(int size)
        {
            bytes = new byte[size];
        }

        public ByteBuffer(byte[] bytes)
        {
            this.bytes = bytes ?? new byte[0];
        }

        public byte[] Bytes
        {
            get { return bytes; }
        }

        /// <summary>
        /// True when the other buffer holds the same bytes in the same order.
        /// </summary>
        public bool IsSameAs(ByteBuffer other)
        {
            if (other == null || other.bytes.Length != bytes.Length)
                return false;
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] != other.bytes[i])
                    return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return IsSameAs(obj as ByteBuffer);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (byte b in bytes)
                hash = hash * 31 + b;
            return hash;
        }

        public override string ToString()
        {
            return BitConverter.ToString(bytes);
        }
    }
}
