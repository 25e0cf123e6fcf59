namespace Archive
{
    public partial class ChunkPacket
    {

        /// <summary>
        /// The chunk's index, high byte first, then its data.
        /// </summary>
        private static byte[] BuildPayload(ushort index, byte[] data)
        {
            byte[] payload = new byte[data.Length + 2];
            payload[0] = (byte)(index >> 8);
            payload[1] = (byte)index;
            data.CopyTo(payload, 2);
            return payload;
        }
    }
}
