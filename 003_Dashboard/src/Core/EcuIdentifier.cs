using System;
using System.Globalization;

namespace Core
{
    /// <summary>
    /// Identifies an ECU found on the vehicle's network: the header it answers with (7E8 on CAN
    /// 11-bit, 18DAF110 on CAN 29-bit, the source address byte on the older protocols).
    /// </summary>
    public class EcuIdentifier : IComparable<EcuIdentifier>
    {
        private readonly int address;

        public EcuIdentifier(int address)
        {
            this.address = address;
        }

        public int Address
        {
            get { return address; }
        }

        /// <summary>
        /// The header the ECU listens on: on CAN 11-bit an ECU answering on 7E8-7EF listens on the
        /// id 8 lower; other ECUs are reached through the functional header.
        /// </summary>
        public int RequestAddress
        {
            get { return address >= 0x7E8 && address <= 0x7EF ? address - 8 : -1; }
        }

        /// <summary>
        /// Reads the text ToString wrote; false leaves ecu as it was.
        /// </summary>
        public static bool TryParse(string text, ref EcuIdentifier ecu)
        {
            int value;
            if (text != null && int.TryParse(text.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                ecu = new EcuIdentifier(value);
                return true;
            }
            return false;
        }

        public int CompareTo(EcuIdentifier other)
        {
            return other == null ? 1 : address.CompareTo(other.address);
        }

        public override bool Equals(object obj)
        {
            EcuIdentifier other = obj as EcuIdentifier;
            return other != null && other.address == address;
        }

        public override int GetHashCode()
        {
            return address;
        }

        public override string ToString()
        {
            return address.ToString(address > 0xFFF ? "X8" : address > 0xFF ? "X3" : "X2", CultureInfo.InvariantCulture);
        }
    }
}
