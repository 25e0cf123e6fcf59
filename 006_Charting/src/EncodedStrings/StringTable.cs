/*
 * Builds a 614-byte table once in the static constructor and serves fixed slices of it as strings.
 * The embedded array is reversed, then unpacked by a flag byte at index 13 into either a raw copy
 * or the output of an LZ-style decoder, and every byte from index 55 onward is XORed with a byte
 * of the executing assembly's public key. Each accessor decodes one slice with Encoding.Unicode,
 * so a slice of n bytes yields n/2 UTF-16 characters. Because the static constructor finishes
 * before any accessor runs, callers need no setup and no particular call order.
 */
using System;
using System.Reflection;
using System.Runtime.Versioning;
using System.Text;

namespace EncodedStrings
{
    internal sealed class StringTable
    {
        /// <summary>
        /// Holds the decoded 614-byte array once the static constructor has run; it is typed
        /// object, so every accessor casts it back to byte[].
        /// </summary>
        private static readonly object data;
        private static readonly object encoding;
        /// <summary>
        /// Offset 144 with 8 bytes gives four UTF-16 characters.
        /// </summary>
        internal static object GetStringAt144() { return ((Encoding)encoding).GetString((byte[])data, 144, 8); }
        internal static object GetStringAt120() { return ((Encoding)encoding).GetString((byte[])data, 120, 10); }
        internal static object GetStringAt372() { return ((Encoding)encoding).GetString((byte[])data, 372, 18); }
        /// <summary>
        /// Starts where GetStringAt372 does but reads 30 bytes, so its first nine characters are
        /// the same as that method's result.
        /// </summary>
        internal static object GetLongStringAt372() { return ((Encoding)encoding).GetString((byte[])data, 372, 30); }
        internal static object GetStringAt434() { return ((Encoding)encoding).GetString((byte[])data, 434, 24); }
        internal static object GetStringAt324() { return ((Encoding)encoding).GetString((byte[])data, 324, 18); }
        internal static object GetStringAt260() { return ((Encoding)encoding).GetString((byte[])data, 260, 24); }
        /// <summary>
        /// The slice from 26 to 40 lies below index 55, so its bytes are never XOR-masked by
        /// Decode.
        /// </summary>
        internal static object GetStringAt26() { return ((Encoding)encoding).GetString((byte[])data, 26, 14); }
        internal static object GetStringAt458() { return ((Encoding)encoding).GetString((byte[])data, 458, 22); }
        internal static object GetStringAt348() { return ((Encoding)encoding).GetString((byte[])data, 348, 24); }
        internal static object GetStringAt130() { return ((Encoding)encoding).GetString((byte[])data, 130, 14); }
        internal static object GetStringAt74() { return ((Encoding)encoding).GetString((byte[])data, 74, 18); }
        internal static object GetStringAt40() { return ((Encoding)encoding).GetString((byte[])data, 40, 8); }
        internal static object GetStringAt112() { return ((Encoding)encoding).GetString((byte[])data, 112, 8); }
        /// <summary>
        /// Starts at the same offset as GetStringAt40 but reads 18 bytes, running from 40 to 58
        /// across the index-55 boundary where key masking begins.
        /// </summary>
        internal static object GetLongStringAt40() { return ((Encoding)encoding).GetString((byte[])data, 40, 18); }
        internal static object GetStringAt316() { return ((Encoding)encoding).GetString((byte[])data, 316, 8); }
        internal static object GetStringAt288() { return ((Encoding)encoding).GetString((byte[])data, 288, 8); }
        internal static object GetStringAt92() { return ((Encoding)encoding).GetString((byte[])data, 92, 20); }
        internal static object GetStringAt480() { return ((Encoding)encoding).GetString((byte[])data, 480, 10); }
        internal static object GetStringAt416() { return ((Encoding)encoding).GetString((byte[])data, 416, 18); }
        internal static object GetStringAt58() { return ((Encoding)encoding).GetString((byte[])data, 58, 16); }
        /// <summary>
        /// Bytes 0 to 25 lie wholly in the unmasked prefix of the table.
        /// </summary>
        internal static object GetStringAt0() { return ((Encoding)encoding).GetString((byte[])data, 0, 26); }
        internal static object GetStringAt402() { return ((Encoding)encoding).GetString((byte[])data, 402, 14); }
        internal static object GetStringAt302() { return ((Encoding)encoding).GetString((byte[])data, 302, 14); }
        /// <summary>
        /// 520 plus 94 is 614, so this slice ends exactly at the end of the table.
        /// </summary>
        internal static object GetStringAt520() { return ((Encoding)encoding).GetString((byte[])data, 520, 94); }
        internal static object GetStringAt152() { return ((Encoding)encoding).GetString((byte[])data, 152, 108); }
        internal static object GetStringAt284() { return ((Encoding)encoding).GetString((byte[])data, 284, 4); }
        internal static object GetStringAt490() { return ((Encoding)encoding).GetString((byte[])data, 490, 30); }
        internal static object GetStringAt342() { return ((Encoding)encoding).GetString((byte[])data, 342, 6); }
        internal static object GetStringAt296() { return ((Encoding)encoding).GetString((byte[])data, 296, 6); }

        /// <summary>
        /// Runs once before the first use of any member; an exception thrown inside Decode surfaces
        /// as TypeInitializationException, and the type then stays unusable for the rest of the
        /// process.
        /// </summary>
        static StringTable()
        {
            data = Decode(new byte[] { 61, 183, 61, 254, 61, 247, 4, 25, 194, 40, 211, 3, 1, 218, 4, 1, 213, 118, 150, 128, 0, 2, 168, 79, 134, 124, 138, 193, 2, 241, 215, 61, 237, 1, 62, 203, 61, 234, 1, 138, 208, 118, 211, 3, 241, 150, 50, 6, 4, 217, 216, 3, 225, 245, 168, 198, 4, 177, 0, 140, 147, 61, 216, 61, 234, 13, 150, 118, 232, 145, 106, 194, 196, 248, 212, 64, 195, 5, 17, 222, 76, 150, 4, 209, 211, 2, 185, 255, 118, 211, 61, 245, 61, 251, 61, 248, 1, 25, 254, 4, 57, 213, 5, 201, 252, 4, 185, 208, 44, 26, 222, 2, 65, 170, 208, 5, 85, 196, 24, 194, 1, 65, 195, 118, 213, 3, 10, 132, 118, 205, 118, 158, 2, 169, 159, 118, 203, 118, 135, 4, 49, 177, 61, 185, 64, 142, 1, 49, 247, 48, 245, 1, 1, 250, 4, 177, 168, 130, 8, 213, 234, 176, 225, 118, 247, 118, 239, 118, 216, 3, 233, 251, 118, 196, 16, 218, 2, 33, 245, 62, 6, 2, 241, 230, 118, 134, 118, 134, 61, 183, 61, 168, 31, 146, 234, 61, 160, 34, 176, 4, 235, 1, 17, 239, 61, 225, 1, 217, 212, 216, 255, 1, 249, 254, 118, 142, 118, 238, 2, 1, 217, 1, 49, 213, 32, 240, 118, 211, 118, 218, 32, 213, 2, 241, 239, 1, 153, 194, 162, 160, 168, 42, 61, 248, 2, 73, 185, 56, 233, 16, 10, 254, 61, 185, 2, 41, 241, 61, 237, 17, 6, 25, 6, 118, 193, 40, 213, 1, 81, 207, 118, 197, 56, 208, 2, 6, 1, 225, 195, 1, 217, 150, 149, 17, 148, 90, 118, 197, 118, 223, 61, 185, 1, 9, 246, 48, 237, 1, 225, 235, 61, 236, 61, 254, 1, 25, 255, 61, 247, 232, 250, 61, 185, 61, 241, 118, 198, 40, 196, 118, 129, 80, 68, 4, 241, 118, 211, 1, 33, 215, 118, 248, 118, 210, 118, 211, 1, 33, 212, 118, 215, 248, 243, 118, 197, 61, 237, 61, 240, 72, 204, 248, 169, 61, 226, 61, 178, 136, 8, 128, 160, 61, 238, 61, 246, 61, 253, 61, 247, 61, 240, 61, 206, 61, 252, 61, 244, 32, 226, 4, 146, 222, 118, 194, 118, 217, 118, 217, 118, 219, 118, 229, 118, 128, 0, 80, 0, 209, 118, 216, 118, 223, 118, 218, 118, 198, 61, 244, 61, 248, 61, 202, 61, 228, 61, 49, 40, 32, 0, 44, 0, 125, 0, 48, 0, 123, 0, 120, 128, 0, 8, 0, 80, 101, 0, 115, 0, 102, 96, 79, 0, 89, 5, 6, 48, 116, 0, 97, 0, 114, 0, 117, 0, 103, 0, 105, 0, 102, 0, 110, 0, 111, 0, 67, 193, 24, 0, 0, 0, 0, 0, 88, 0, 0, 0, 88, 3, 7, 93, 212, 135, 223, 125, 31, 32, 182, 118, 117, 151, 91 });
            encoding = Encoding.Unicode;
        }

        private static object Decode(object input)
        {
            // The size 614 has to match the fixed length used in Decompress and in Unpack's raw
            // copy, and it equals the end of the highest slice.
            byte[] output = new byte[614];
            // The reversal happens in place before unpacking, so Unpack finds its flag byte at
            // index 13 of the reversed order.
            Array.Reverse((Array)input);
            Unpack((byte[])input, output);
            byte[] publicKey = Assembly.GetExecutingAssembly().GetName().GetPublicKey();
            // The mask depends on the key length wrapped to a byte; with a 160-byte key it is 222
            // (0xDE), so ~keyMask keeps only bits 0x21, and index 55 (0x37) selects publicKey[33].
            byte keyMask = (byte)(publicKey.Length + 62);
            // Reversing the key means the masked index counts back from its last byte.
            Array.Reverse((Array)publicKey);
            // Bytes 0 to 54 are left unchanged; for later bytes (byte)index wraps after 255, so
            // the same key bytes repeat.
            for (int index = 55; index < output.Length; index++)
            {
                output[index] = (byte)(output[index] ^ publicKey[(byte)(~keyMask & (byte)index)]);
            }

            return output;
        }

        /// <summary>
        /// Assembles a little-endian value from size bytes, so {0x34, 0x12} with size 2 gives
        /// 0x1234; sizes other than 1 to 4 return 0, and there is no bounds check.
        /// </summary>
        private static uint ReadUInt(object buffer, int offset, int size)
        {
            switch (size)
            {
                case 4: return ((byte[])buffer)[offset] + ((uint)((byte[])buffer)[offset + 1] << 8) + ((uint)((byte[])buffer)[offset + 2] << 16) + ((uint)((byte[])buffer)[offset + 3] << 24);
                case 3: return ((byte[])buffer)[offset] + ((uint)((byte[])buffer)[offset + 1] << 8) + ((uint)((byte[])buffer)[offset + 2] << 16);
                case 2: return ((byte[])buffer)[offset] + ((uint)((byte[])buffer)[offset + 1] << 8);
                case 1: return ((byte[])buffer)[offset];
            }

            return 0;
        }

        /// <summary>
        /// Copies forward one byte at a time, so an overlapping back-reference whose distance is
        /// shorter than its length repeats a pattern, for example distance 1 and length 5 repeat
        /// the last byte five times.
        /// </summary>
        private static void CopyBytes(object source, int sourceOffset, object destination, int destinationOffset, int count)
        {
            for (int index = 0; index < count; index++)
            {
                ((byte[])destination)[destinationOffset + index] = ((byte[])source)[sourceOffset + index];
            }
        }

        /// <summary>
        /// Each 32-bit control word supplies one flag bit per step, where 1 means a match and 0
        /// means a literal; when the word has shifted down to the value 1, its flags are used up
        /// and the next word is loaded.
        /// </summary>
        private static void Decompress(byte[] source, int sourceOffset, byte[] destination, int destinationOffset)
        {
            int sourcePos = sourceOffset;
            int destinationPos = destinationOffset;
            int destinationEnd = destinationOffset + 614;
            // Keeping the fast loop below end minus 3 lets it copy four literal bytes at once
            // without writing past the 614-byte output.
            int fastEnd = destinationEnd - 3;
            uint controlBits = 1;
            // With fewer than four bytes of output there is no fast loop; the control word is
            // skipped and the bytes are copied raw.
            if (destinationPos >= fastEnd)
            {
                sourcePos += 4;
                while (destinationPos < destinationEnd)
                {
                    destination[destinationPos++] = source[sourcePos++];
                }

                return;
            }

            while (true)
            {
                if (controlBits == 1)
                {
                    controlBits = ReadUInt(source, sourcePos, 4);
                    sourcePos += 4;
                }

                // Four bytes are always read as the token, so the source needs readable bytes
                // beyond the shorter token forms.
                uint token = ReadUInt(source, sourcePos, 4);
                if ((controlBits & 1) == 1)
                {
                    controlBits >>= 1;
                    // Low bits 00 mean a one-byte token with length 3 and a distance in bits 2 to
                    // 7; token byte 0x14 copies three bytes from 5 back.
                    if ((token & 3) == 0)
                    {
                        uint distance = (token & 255) >> 2;
                        CopyBytes(destination, destinationPos - (int)distance, destination, destinationPos, 3);
                        destinationPos += 3;
                        sourcePos++;
                    }
                    else if ((token & 2) == 0)
                    {
                        // Low bits 01 mean a two-byte token with length 3 and a 14-bit distance in
                        // bits 2 to 15.
                        uint distance = (token & 65535) >> 2;
                        CopyBytes(destination, destinationPos - (int)distance, destination, destinationPos, 3);
                        destinationPos += 3;
                        sourcePos += 2;
                    }
                    else if ((token & 1) == 0)
                    {
                        // Low bits 011 mean a two-byte token with a distance in bits 6 to 15 and a
                        // length of 3 to 18 taken from bits 2 to 5.
                        uint distance = (token & 65535) >> 6;
                        uint length = ((token >> 2) & 15) + 3;
                        CopyBytes(destination, destinationPos - (int)distance, destination, destinationPos, (int)length);
                        destinationPos += (int)length;
                        sourcePos += 2;
                    }
                    else if ((token & 4) == 0)
                    {
                        // Low bits 0111 mean a three-byte token with a distance in bits 8 to 23
                        // and a length of 3 to 34 taken from bits 3 to 7.
                        uint distance = (token & 16777215) >> 8;
                        uint length = ((token >> 3) & 31) + 3;
                        CopyBytes(destination, destinationPos - (int)distance, destination, destinationPos, (int)length);
                        destinationPos += (int)length;
                        sourcePos += 3;
                    }
                    else if ((token & 8) == 0)
                    {
                        // Low bits 01111 mean a four-byte token with a distance in bits 15 to 31;
                        // a zero distance means an explicit 4-byte length and distance follow, so
                        // 12 bytes are consumed.
                        uint distance = token >> 15;
                        uint length;
                        if (distance != 0)
                        {
                            length = ((token >> 4) & 2047) + 3;
                            sourcePos += 4;
                        }
                        else
                        {
                            length = ReadUInt(source, sourcePos + 4, 4);
                            distance = ReadUInt(source, sourcePos + 8, 4);
                            sourcePos += 12;
                        }

                        CopyBytes(destination, destinationPos - (int)distance, destination, destinationPos, (int)length);
                        destinationPos += (int)length;
                    }
                    else
                    {
                        // Low bits 11111 mean a run of the byte in bits 16 to 23, with length in
                        // bits 4 to 15; a zero length means a 4-byte length follows, so 7 bytes
                        // are consumed.
                        byte fillValue = (byte)(token >> 16);
                        uint length = (token >> 4) & 4095;
                        if (length != 0)
                        {
                            sourcePos += 3;
                        }
                        else
                        {
                            length = ReadUInt(source, sourcePos + 3, 4);
                            sourcePos += 7;
                        }

                        for (int index = 0; index < length; index++)
                        {
                            destination[destinationPos++] = fillValue;
                        }
                    }
                }
                else
                {
                    CopyBytes(source, sourcePos, destination, destinationPos, 4);

                    // This branch only runs when flag bit 0 is clear; the literal count is one
                    // plus the number of further zero flags, capped at 4, so low bits 0100 give 2.
                    int lowBits = (int)controlBits & 15;
                    int literalCount = 0;
                    if (lowBits % 2 == 0)
                    {
                        lowBits /= 2;
                        if (lowBits % 2 > 0)
                        {
                            literalCount = 1;
                        }
                        else
                        {
                            lowBits /= 2;
                            literalCount = ((lowBits % 2 > 0) ? 2 : ((lowBits == 0) ? 4 : 3));
                        }
                    }

                    // Only the counted literals advance the positions; any extra speculatively
                    // copied bytes are overwritten later.
                    destinationPos += literalCount;
                    sourcePos += literalCount;
                    controlBits >>= literalCount;

                    if (destinationPos >= fastEnd)
                    {
                        break;
                    }
                }
            }

            // Every remaining flag is treated as a literal; each time a control word runs out, its
            // 4 bytes are skipped, and 2^31 reaches 1 again after 31 shifts.
            while (destinationPos < destinationEnd)
            {
                if (controlBits == 1)
                {
                    sourcePos += 4;
                    controlBits = 2147483648;
                }

                if ((destinationOffset + 614 - destinationPos) < 1)
                {
                    return;
                }

                destination[destinationPos++] = source[sourcePos++];
                controlBits >>= 1;
            }
        }

        private static int Unpack(byte[] source, byte[] destination)
        {
            if ((source[13] & 0) == 0)
            {
                // Flag bit 1 selects 4-byte size fields over 1-byte ones, so a flag of 3 gives a
                // 9-byte header and the data starts at index 22, while a flag of 1 starts it at
                // 16.
                int sizeBytes = ((source[13] & 2) == 2) ? 4 : 1;
                int headerLength = 2 * sizeBytes + 1;
                // Flag bit 0 chooses decompression over a straight copy; the size fields are
                // skipped and the output length is fixed at 614.
                if ((source[13] & 1) == 1)
                {
                    Decompress(source, 13 + headerLength, destination, 0);
                }
                else
                {
                    CopyBytes(source, 13 + headerLength, destination, 0, 614);
                }

                return 614;
            }

            return (0);
        }
    }
}
