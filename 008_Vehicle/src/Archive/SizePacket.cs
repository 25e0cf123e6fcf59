namespace Archive
{
    public partial class SizePacket
    {

        /// <summary>
        /// The size as four bytes, high byte first.
        /// </summary>
        private static byte[] BuildPayload(int size)
        {
            return new byte[] { (byte)(size >> 24), (byte)(size >> 16), (byte)(size >> 8), (byte)size };
        }
    }
}
