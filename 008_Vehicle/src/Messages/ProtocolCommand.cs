/*
 * Defines a command type that hands its password encryption key to the SecuredCommand base and
 * keeps, per type, one text read from the string table plus three nested text blocks. Each block
 * holds a UTF-8 byte array and turns a fixed slice of it back into a string when asked.
 */
using System.Text;
using App.Strings;
using Crypto;

// ReSharper disable StringLiteralTypo

namespace Messages
{
    internal class ProtocolCommand : SecuredCommand
    {
        private static readonly TextBlockOne blockOne = new TextBlockOne();
        private static readonly TextBlockTwo blockTwo = new TextBlockTwo();
        private static readonly string keyText;
        private static readonly TextBlockThree blockThree = new TextBlockThree();

        internal ProtocolCommand(string paramPasswordEncryptionKey) : base(paramPasswordEncryptionKey)
        {
        }

        /// <summary>
        /// Runs once per type, after the static field initializers above, so the three blocks
        /// already exist when keyText is set.
        /// </summary>
        static ProtocolCommand()
        {
            keyText = StringTable.KeyPartText();
        }

        private class TextBlockOne
        {
            public override string ToString()
            {
                // Decodes length bytes starting at offset; the literal is ASCII, so byte and
                // character positions match, and a slice reaching past the array's end would
                // throw.
                return Encoding.UTF8.GetString(bytes, offset, length);
            }

            private readonly byte[] bytes = Encoding.UTF8.GetBytes("xxCHANGE_ME_KEY1xxxx");

            // ReSharper disable NotAccessedField.Local
            private static readonly int offset = 2;
            private static readonly int length = 14;
            // ReSharper restore NotAccessedField.Local
        }

        private class TextBlockTwo
        {
            public override string ToString()
            {
                return Encoding.UTF8.GetString(bytes, offset, length);
            }

            private readonly byte[] bytes = Encoding.UTF8.GetBytes("xxCHANGE_ME_K2xxx");

            // ReSharper disable NotAccessedField.Local
            private static readonly int offset = 2;
            private static readonly int length = 12;
            // ReSharper restore NotAccessedField.Local
        }

        private class TextBlockThree
        {
            public override string ToString()
            {
                return Encoding.UTF8.GetString(bytes, offset, length);
            }

            private readonly byte[] bytes = Encoding.UTF8.GetBytes("xCHANGE_ME_K3x");

            private static readonly int offset = 1;
            private static readonly int length = 12;
        }
    }
}
