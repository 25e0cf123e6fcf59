using System;
using System.Globalization;
using System.Text;

namespace Core
{
    /// <summary>
    /// The bytes of an OBD request: the mode followed by the PID bytes.
    /// </summary>
    public class RequestFrame
    {
        private readonly byte[] bytes;

        public RequestFrame(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte[] GetBytes()
        {
            return (byte[])bytes.Clone();
        }

        /// <summary>
        /// The request written as hex digits, two for each byte (e.g. "22F40C").
        /// </summary>
        public string ToHexCode()
        {
            StringBuilder text = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                text.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return text.ToString();
        }

        /// <summary>
        /// The request the hex digits spell (spaces are ignored); throws a FormatException when
        /// the text holds anything but an even number of hex digits.
        /// </summary>
        public static RequestFrame FromHex(string hex)
        {
            string digits = (hex ?? string.Empty).Replace(" ", string.Empty);
            if (digits.Length == 0 || digits.Length % 2 != 0)
            {
                throw new FormatException(string.Format(CultureInfo.CurrentCulture, "'{0}' is not a whole number of hex bytes.", hex));
            }
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(digits.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return new RequestFrame(bytes);
        }
    }
}
