using System;

namespace Core
{
    /// <summary>
    /// Decodes the data bytes of a mode 01 (and mode 02) answer into the PID's value, by the
    /// formulas SAE J1979 gives, in metric units. A, B, ... are the data bytes after the echoed
    /// mode and PID.
    /// </summary>
    internal static class PidValueDecoder
    {
        /// <summary>
        /// The value of a numeric PID; false for a PID without a numeric formula (bit-encoded
        /// PIDs such as the monitor status or the fuel system status) or too few bytes.
        /// </summary>
        public static bool TryDecode(int pid, byte[] data, out double value)
        {
            value = 0;
            if (data == null || data.Length == 0)
            {
                return false;
            }
            double a = data[0];
            double ab = data.Length > 1 ? data[0] * 256 + data[1] : -1;
            switch (pid)
            {
                case 0x04:
                case 0x11:
                case 0x2C:
                case 0x2E:
                case 0x2F:
                case 0x45:
                case 0x47:
                case 0x48:
                case 0x49:
                case 0x4A:
                case 0x4B:
                case 0x4C:
                case 0x52:
                case 0x5A:
                case 0x5B:
                    value = a * 100 / 255;
                    return true;
                case 0x05:
                case 0x0F:
                case 0x46:
                case 0x5C:
                    value = a - 40;
                    return true;
                case 0x06:
                case 0x07:
                case 0x08:
                case 0x09:
                case 0x2D:
                    value = (a - 128) * 100 / 128;
                    return true;
                case 0x0A:
                    value = a * 3;
                    return true;
                case 0x0B:
                case 0x0D:
                case 0x30:
                case 0x33:
                    value = a;
                    return true;
                case 0x0E:
                    value = a / 2 - 64;
                    return true;
                case 0x14:
                case 0x15:
                case 0x16:
                case 0x17:
                case 0x18:
                case 0x19:
                case 0x1A:
                case 0x1B:
                    // The sensor voltage; the short term trim in the second byte is not this value.
                    value = a / 200;
                    return true;
            }
            if (ab < 0)
            {
                return false;
            }
            switch (pid)
            {
                case 0x0C:
                    value = ab / 4;
                    return true;
                case 0x10:
                    value = ab / 100;
                    return true;
                case 0x1F:
                case 0x21:
                case 0x31:
                case 0x4D:
                case 0x4E:
                    value = ab;
                    return true;
                case 0x22:
                    value = ab * 0.079;
                    return true;
                case 0x23:
                    value = ab * 10;
                    return true;
                case 0x42:
                    value = ab / 1000;
                    return true;
                case 0x43:
                    value = ab * 100 / 255;
                    return true;
                case 0x44:
                    value = ab * 2 / 65536;
                    return true;
                case 0x5E:
                    value = ab / 20;
                    return true;
            }
            return false;
        }
    }
}
