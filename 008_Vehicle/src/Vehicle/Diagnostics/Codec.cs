namespace Vehicle.Diagnostics
{
    internal static partial class Codec
    {

        private static readonly char[] systemLetters = { 'P', 'C', 'B', 'U' };

        /// <summary>
        /// A trouble code as it is shown: the two top bits pick the system letter (P, C, B or U), the
        /// next two give the first digit, and the low twelve bits the last three hex digits. For example
        /// 0x0133 is P0133 and 0xC158 is U0158.
        /// </summary>
        internal static string FormatCode(int code)
        {
            return systemLetters[(code >> 14) & 0x3] + ((code >> 12) & 0x3).ToString() + (code & 0xFFF).ToString("X3");
        }
    }
}
